/*
 * Finds the customer contact and vehicle behind an ADP repair order, and checks whether an order
 * has parts. GetCustomerVehicle reads the order through the repair-order update service and takes
 * its customer party ID and vehicle ID. It then queries the customer-vehicle search extract with
 * those IDs and packages the first match into a result holder. HasProedParts asks the repair-order
 * detail extract for part rows.
 */
using FENSALIX.Common.DomainObjects.AdpDms.Proxies;
using FENSALIX.Common.DomainObjects.AdpDms.Proxies.AdpDmsServiceRepairOrderUpdatePIP;
using FENSALIX.Framework;
using System;
using System.Collections.Generic;
using System.Linq;

namespace FENSALIX.Common.DomainObjects.AdpDms
{
    /// <summary>
    /// Holds the contact and the first vehicle of the single matching extract record.
    /// </summary>
    public class AdpDmsRepairOrderLogicResult
    {
        public Contact FensalixContact;
        public Vehicle FensalixVehicle;
    }

    public class AdpDmsRepairOrderLogic
    {
        /// <summary>
        /// Returns null only when the order read fails with the not-in-WIP message; any other read
        /// failure throws with ADP's message. After that, the assertions require exactly one
        /// extract record that has at least one vehicle.
        /// </summary>
        public static AdpDmsRepairOrderLogicResult GetCustomerVehicle(string adpDmsDealerID, string adpRoNumber, string adpDmsServiceRepairOrderServiceUrl, string adpDmsCustomerVehicleSearchExtractUrl)
        {
            AdpProxyCredential adpProxyCredential = new AdpProxyCredential();
            adpProxyCredential.DealerID.dealerId1 = adpDmsDealerID;
            serviceRepairOrderSaveResult adpRead = AdpDmsServiceRepairOrderUpdateServiceAdapter.Read(adpProxyCredential, adpRoNumber, adpDmsServiceRepairOrderServiceUrl);

            // The failure is classified by CheckIfAdpRoExist, which inspects the ADP message text.
            if (adpRead.code == resultCode.failure)
            {
                ValidationResult validateResult = AdpDmsRepairOrderValidation.CheckIfAdpRoExist(adpRead);
                if (validateResult.Result == ValidationResultEnum.RoNumberNotFound)
                {
                    return null;
                }
                else
                {
                    throw new Exception(string.Format("Fail on retrieving ADP RO Number {0}. Error message: {1}", adpRoNumber, adpRead.message));
                }
            }

            // These nested fields are read only after a read that did not report failure, and both
            // IDs are passed straight to the extract search.
            string adpCustNo = adpRead.serviceRepairOrder.customerParty.partyID.id;
            string adpVehId = adpRead.serviceRepairOrder.vehicle.vehicleID;

            //Using the custid and vehid, we call the Customer Vehicle Search Extract:
            List<CustomerVehicleExtractResult> customerVehicles = AdpDmsCustomerVehicleSearchExtractAdapter.GetCustomerVehicles(adpDmsDealerID,
                                                                                                                                adpCustNo,
                                                                                                                                adpVehId,
                                                                                                                                adpDmsCustomerVehicleSearchExtractUrl);

            Asserter.Assert(customerVehicles != null
                            && customerVehicles.Count != 0,
                    string.Format("CustomerVehicleExtract is null. ADP RO does not have matching ADP CustNo or VehicleID. (RO:{0}, AdpCustNo:{1}, AdpVehId:{2})", adpRoNumber, adpCustNo, adpVehId));

            Asserter.Assert(customerVehicles.Count == 1,
                    string.Format("Bad multiple customers from CustomerVehicleExtract. (RO:{0}, AdpCustNo:{1}, AdpVehId:{2})", adpRoNumber, adpCustNo, adpVehId));

            Asserter.Assert(customerVehicles[0].FensalixVehicles.Count > 0,
                    string.Format("No vehicles retrieved from CustomerVehicleExtract. (RO:{0}, AdpCustNo:{1}, AdpVehId:{2})", adpRoNumber, adpCustNo, adpVehId));

            // Only the first vehicle of the single record is kept; any further vehicles in that
            // record are ignored.
            AdpDmsRepairOrderLogicResult result = new AdpDmsRepairOrderLogicResult
                                                {
                                                    FensalixContact = customerVehicles[0].FensalixContact,
                                                    FensalixVehicle = customerVehicles[0].FensalixVehicles[0],
                                                };

            return result;
        }

        /// <summary>
        /// True when the detail extract returns at least one part row for the order; a null list
        /// counts as no parts.
        /// </summary>
        public static bool HasProedParts(string adpDmsDealerID, string adpRoNumber, string adpDmsServiceRepairOrderDetailExtractUrl)
        {
            List<AdpPartsQuery> results = AdpDmsServiceRepairOrderDetailExtractAdapter.GetParts(adpDmsDealerID,
                                                                               adpRoNumber,
                                                                               adpDmsServiceRepairOrderDetailExtractUrl);

            if (results == null)
                return false;

            return results.Count > 0;

        }


    }
}
