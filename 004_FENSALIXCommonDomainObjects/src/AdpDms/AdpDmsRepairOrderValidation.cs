/*
 * Checks that an ADP repair order exists and still matches the customer and vehicle recorded on
 * the FENSALIX side. Both Validate overloads read the order through readAdpRo and classify the
 * read with CheckIfAdpRoExist, which AdpDmsRepairOrderLogic also calls. The longer overload then
 * compares the customer number and searches the customer-vehicle extract for a record whose VIN
 * and vehicle ID both match. Every success returns one shared static ValidationResult instance.
 */
using FENSALIX.Common.DomainObjects.AdpDms.Proxies;
using FENSALIX.Common.DomainObjects.AdpDms.Proxies.AdpDmsCustomerVehicleSearchExtractPIP;
using FENSALIX.Common.DomainObjects.AdpDms.Proxies.AdpDmsServiceRepairOrderUpdatePIP;
using FENSALIX.Framework;
using System;
using System.Linq;

namespace FENSALIX.Common.DomainObjects.AdpDms
{   
    /// <summary>
    /// Outcome of a validation. Message stays null when the single-argument constructor is used.
    /// </summary>
    public class ValidationResult
    {
        public ValidationResultEnum Result;
        public string Message;

        public ValidationResult(ValidationResultEnum result)
        {
            Result = result;
        }

        public ValidationResult(ValidationResultEnum result, string message)
        {
            this.Result = result;
            this.Message = message;
        }

        public bool IsSuccessful
        {
            get
            {
                return Result == ValidationResultEnum.Success;
            }
        }
    }

    public class AdpDmsRepairOrderValidation
    {
        /// <summary>
        /// Returned for every success, so this one instance is shared by all callers and its public
        /// fields should not be changed.
        /// </summary>
        static readonly ValidationResult _validationSuccess = new ValidationResult(ValidationResultEnum.Success);
        /// <summary>
        /// Substring of ADP's failure message that marks an order as missing from the WIP file;
        /// this same phrase is also recognised by AdpDmsErrorConverter.
        /// </summary>
        private const string _adpMessageRoNumberNotFound = "is required to be in the WIP file on the DMS";

        /// <summary>
        /// Checks only that the order can be read; it does not compare customer or vehicle.
        /// </summary>
        public static ValidationResult Validate(string adpDmsDealerID,
                                                  string adpRoNumber,
                                                  string adpDmsServiceRepairOrderServiceUrl)
        {
            serviceRepairOrderSaveResult adpRead = readAdpRo(adpDmsDealerID,
                                                                    adpRoNumber,
                                                                    adpDmsServiceRepairOrderServiceUrl);

            return CheckIfAdpRoExist(adpRead);
        }

        /// <summary>
        /// Checks run in order and stop at the first failure: order exists, customer number
        /// matches, then a VIN plus vehicle ID pair is found for that customer.
        /// </summary>
        public static ValidationResult Validate(string adpDmsDealerID,
                                                  string adpRoNumber,
                                                  string adpCustNo,
                                                  string vin,
                                                  string adpDmsServiceRepairOrderServiceUrl,
                                                  string adpDmsCustomerVehicleSearchExtractUrl)
        {
            serviceRepairOrderSaveResult adpRead = readAdpRo(adpDmsDealerID,
                                                                    adpRoNumber,
                                                                    adpDmsServiceRepairOrderServiceUrl);
            ValidationResult validateResult = CheckIfAdpRoExist(adpRead);
            if (!validateResult.IsSuccessful)
            {
                return validateResult;
            }

            // Ordinal, exact comparison, so a difference in case or padding counts as
            // CustomerNotMatch.
            if (adpRead.serviceRepairOrder.customerParty.partyID.id != adpCustNo)
            {
                return new ValidationResult(ValidationResultEnum.CustomerNotMatch);
            }


            W2kCustomerVehicleID customerVehicleResults = AdpDmsCustomerVehicleSearchExtractAdapter.GetExtract(adpDmsDealerID,
                                                                                                           adpCustNo,
                                                                                                           adpDmsCustomerVehicleSearchExtractUrl);
            bool oneVehicleFound = false;
            // Only extract records whose CustNo equals the requested number are examined.
            for (int i = 0; i < customerVehicleResults.W2kCustomerVehicleIDRecords.Length; i++)
            {
                W2kCustomerVehicleIDRecord customerVehicle = customerVehicleResults.W2kCustomerVehicleIDRecords[i];
                var custNo = customerVehicle.CustNo;
                if (custNo == adpCustNo)
                {

                    // VIN and VehicleList are walked with the same index as parallel arrays,
                    // bounded by the VIN array's length.
                    for(int j=0; j<customerVehicle.VIN.Length; j++)
                    {
                        bool isVehicleIdMatch = customerVehicle.VehicleList[j].Value == adpRead.serviceRepairOrder.vehicle.vehicleID;
                        bool isVinMatch = customerVehicle.VIN[j].Value == vin;

                        if(isVinMatch)
                        {
                            if (isVehicleIdMatch)
                            {
                                oneVehicleFound = true;
                                // This break leaves only the inner loop; later records with the
                                // same customer number are still scanned and can still return a
                                // mismatch.
                                break;
                            }
                        }
                        
                        //Verify that both VIN+VehicleID match and are found pair or both not found
                        if (isVinMatch != isVehicleIdMatch)
                        {
                            string message = string.Format("ADP RO Vehicle (VehId {0}, VIN {1}) is no longer consistent with FENSALIX RO VIN {2}.", adpRead.serviceRepairOrder.vehicle.vehicleID, customerVehicle.VIN[j].Value, vin);
                            return new ValidationResult(ValidationResultEnum.VehicleNotMatch, message);
                        }
                    }
                }
            }

            // Reached when no index held both a matching VIN and a matching vehicle ID; this
            // VehicleNotMatch result carries no message.
            if (!oneVehicleFound)
            {
                return new ValidationResult(ValidationResultEnum.VehicleNotMatch);
            }
            else
            {
                return _validationSuccess;
            }
           
        }

        /// <summary>
        /// The credential carries only the dealer ID; a null read result is rejected by the
        /// assertion before any caller dereferences it.
        /// </summary>
        private static serviceRepairOrderSaveResult readAdpRo(string adpDmsDealerID,
                                                             string adpRoNumber,
                                                             string adpDmsServiceRepairOrderServiceUrl)
        {
            AdpProxyCredential adpProxyCredential = new AdpProxyCredential();
            adpProxyCredential.DealerID.dealerId1 = adpDmsDealerID;
            serviceRepairOrderSaveResult adpRead = AdpDmsServiceRepairOrderUpdateServiceAdapter.Read(adpProxyCredential, adpRoNumber, adpDmsServiceRepairOrderServiceUrl);

            Asserter.Assert(adpRead != null, "ADP ServiceRepairOrderUpdatePIP is returning null object");

            return adpRead;
        }


        /// <summary>
        /// Any code other than success becomes a failure that keeps ADP's message: RoNumberNotFound
        /// when the not-in-WIP phrase appears, otherwise Other.
        /// </summary>
        internal static ValidationResult CheckIfAdpRoExist(serviceRepairOrderSaveResult adpRead)
        {
            if (adpRead.code != resultCode.success)
            {
                ValidationResultEnum result = ValidationResultEnum.Other;
                if (adpRead.message.Contains(_adpMessageRoNumberNotFound))
                {
                    result = ValidationResultEnum.RoNumberNotFound;
                }
                return new ValidationResult(result, adpRead.message);
            }
            return _validationSuccess;
        }
    }
}
