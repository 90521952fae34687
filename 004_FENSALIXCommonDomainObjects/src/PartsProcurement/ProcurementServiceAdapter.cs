/*
 * Maps repair orders, selected quote lines and purchase orders from the application's domain
 * objects into SIP request objects, and returns SIP's responses or the new quote ID. One proxy is
 * created per adapter and reused by every call. The constructor decides, for the adapter's whole
 * lifetime, whether a caller-supplied username can become a request's userId. The quote builder
 * and the purchase order builder repeat the same vehicle mapping, mileage cap and configurable
 * repair facility ID override. The status, search, retry and data validation calls wrap an
 * identifier or object supplied by the caller.
 */
#region Directives
using System;
using System.Collections.Generic;
using System.Linq;
using FENSALIX.Framework;
using SIP = FENSALIX.Common.DomainObjects.PartsProcurement;
using System.Web.Services.Protocols;
#endregion

namespace FENSALIX.Common.DomainObjects.PartsProcurement {
    /// <summary>
    /// Wraps the generated SIP proxy. Each public call builds a request, stamps the common header
    /// fields, serializes it and validates the XML, then calls the service. Transport errors,
    /// FAILURE responses and null responses all surface as FENSALIXException.
    /// </summary>
    public class ProcurementServiceAdapter {
        #region Instance Member Class Variables
        /// <summary>
        /// The proxy shared by every call. It is created in the constructor and, for external
        /// consumers, carries the Security header that initializeCommonRequestParams reads the
        /// userId from.
        /// </summary>
        private readonly ProcurementServiceProxy _procurementServiceProxy;
        /// <summary>
        /// True when the adapter was built without credentials. It is set once in the constructor
        /// and read on each request to decide whether a non-empty caller username may be sent as
        /// the userId.
        /// </summary>
        private readonly bool _isConsumerInternal;
        #endregion

        #region Constructors
        /// <summary>
        /// Form for internal consumers: it forwards null credentials, so no Security header is
        /// attached to the proxy.
        /// </summary>
        public ProcurementServiceAdapter(string url)
            : this(url, null) {
        }

        /// <summary>
        /// Null credentials mark the consumer as internal. Non-null credentials mark it external
        /// and attach a SecuritySoapHeader built from the user name and CryptoUtility.ToString of
        /// the stored password, and later requests take their userId from that header.
        /// </summary>
        public ProcurementServiceAdapter(string url, UserCredential credentials) {
            _procurementServiceProxy = new ProcurementServiceProxy(url);

            _isConsumerInternal = credentials == null;

            if (!_isConsumerInternal) // non-internal (i.e. external) consumer
                _procurementServiceProxy.Security = new SecuritySoapHeader(credentials.UserName,
                                                                           CryptoUtility.ToString(
                                                                               credentials.UserPassword));
        }
        #endregion

        #region Instance Member Methods
        /// <summary>
        /// Builds a quote request for the repair order's selected part lines, addressed to one
        /// master vendor, and sends it. It appends any polling sequence SIP returns to the caller's
        /// pollingSequence list and returns the new quote ID. useInsuranceCompany controls only the
        /// insuranceCompany block; the claim number depends on the carrier code alone.
        /// </summary>
        public long CreateNewQuote(RepairOrder repairOrder, MasterVendor masterVendor, Vendor vendor,
                                          List<ProcurementPartLineItem> selectedLineItems, WorkerSimple creator,
                                          List<int> pollingSequence, bool useInsuranceCompany) {
            long quoteID = 0;

            SIP.NewQuoteRequest newQuoteRequest = new SIP.NewQuoteRequest();
            // Passing string.Empty means the userId always comes from the proxy's Security header
            // here, whichever kind of consumer the adapter is.
            initializeCommonRequestParams(newQuoteRequest, string.Empty);

            SIP.Quote quote = new SIP.Quote();
            // repairOrder.Insurance is dereferenced here without a check, so it must be non-null.
            // The claim number is sent only when the carrier code is non-empty; otherwise the
            // field is null.
            quote.claimNumber = !string.IsNullOrEmpty(repairOrder.Insurance.CarrierCode) ? repairOrder.Insurance.ClaimNumber : null;
            quote.repairOrderNumber = repairOrder.RepairOrderNumber;
            quote.documentStatus = SIP.QuoteStatus.Requested;
            quote.documentName = string.Format("New Quote for RO: {0}", repairOrder.RepairOrderNumber);

            SIP.EstimateDetails estimateDetails = new SIP.EstimateDetails();
            // The estimator's name comes from the creator. The phone is sent as an empty string
            // rather than left null.
            estimateDetails.estimatorFirstName = creator.FirstName;
            estimateDetails.estimatorLastName = creator.LastName;
            estimateDetails.estimatorPhone = string.Empty;
            estimateDetails.estimateVersion = repairOrder.CurrentEstimateVersion;
            quote.estimateDetails = estimateDetails;

            // Every quote sent here is marked with client type RF, whatever the repair order
            // holds.
            quote.locationType = SIP.ClientType.RF;
            quote.appraiserId = repairOrder.Insurance.Appraiser;

            #region Insurance Company
            // Do not include the carrier code if the Use Insurance Company option is false.
            // Problem happens with updated RO's but not saved yet.
            SIP.InsuranceCompany insuranceCompany = new SIP.InsuranceCompany {
                VantiveCode = useInsuranceCompany ? repairOrder.Insurance.CarrierCode ?? string.Empty : string.Empty,
                insuranceCompanyName = useInsuranceCompany ? repairOrder.CarrierName : string.Empty
            };
            // With useInsuranceCompany false, both fields are empty strings rather than null, so a
            // blank InsuranceCompany is still attached. With it true, a null carrier code also
            // becomes an empty string.
            quote.insuranceCompany = insuranceCompany;
            #endregion

            #region RepairFacility
            SIP.RepairFacility repairFacility = new SIP.RepairFacility();
            repairFacility.locationNumber = repairOrder.RepairFacility.Number;
            repairFacility.repairFacilityName = repairOrder.RepairFacility.Name;

            // This address copy includes county, country code and web address. The shipping
            // location built below leaves those fields out.
            SIP.Location repairFacilityAddress = new SIP.Location();
            repairFacilityAddress.streetAddress = repairOrder.RepairFacility.Address.StreetAddress;
            repairFacilityAddress.city = repairOrder.RepairFacility.Address.City;
            repairFacilityAddress.county = repairOrder.RepairFacility.Address.County;
            repairFacilityAddress.stateCode = repairOrder.RepairFacility.Address.StateCode;
            repairFacilityAddress.zip = repairOrder.RepairFacility.Address.Zip;
            repairFacilityAddress.countryCode = repairOrder.RepairFacility.Address.CountryCode;
            repairFacilityAddress.webAddress = repairOrder.RepairFacility.WebAddress;
            repairFacility.repairFacilityAddress = repairFacilityAddress;

            // Only the first phone of type Business is sent, as a one-element array. With a null
            // phone list, an empty list or no business phone, phoneNumbers is left unassigned.
            if (repairOrder.RepairFacility.PhoneNumbers != null && repairOrder.RepairFacility.PhoneNumbers.Count > 0) {
                ContactPhone businessPhone =
                    repairOrder.RepairFacility.PhoneNumbers.Find(
                        p => p.Type == ContactPhoneType.Business);
                if (businessPhone != null) {
                    SIP.Phone phone = new SIP.Phone();
                    phone.phoneType = SIP.PhoneTypes.Business;
                    phone.phoneTypeSpecified = true; // Always set the Specified property to true.
                    phone.phoneNumber = businessPhone.Number;
                    phone.phoneExtension = businessPhone.Extension;
                    repairFacility.phoneNumbers = new SIP.Phone[] { phone };
                }
            }

            // Starts from the repair order's own facility ID. The block below replaces it with the
            // configured ProcurementRepairFacilityID only when the configuration instance, the
            // setting and its value are all present. Any exception while reading the setting or
            // casting it to int leaves this default in place.
            int repairFacilityId = repairOrder.RepairFacilityID;

            try {
                if (CommonConfigurationSectionManager.Instance != null
                    && CommonConfigurationSectionManager.Instance.ProcurementRepairFacilityID != null
                    && CommonConfigurationSectionManager.Instance.ProcurementRepairFacilityID.Value != null)
                    repairFacilityId = (int)CommonConfigurationSectionManager.Instance.ProcurementRepairFacilityID.Value;
            } catch {
                // If an error occurs while attempting to read the procurement override repair facility ID, just ignore
                // the error and use the repairOrder.RepairFacilityID instead.
            }

            repairFacility.repairFacilityID = repairFacilityId;
            repairFacility.repairFacilityIDSpecified = true; // Always set the Specified property to true.

            quote.repairFacilityLocation = repairFacility;

            // The Quote's shipping location is no longer defined in Create Quote, but it still needs to be sent down to SIP.
            if (repairOrder.RepairFacility.Address != null) {
                // Built only when the facility has an address. It copies two street lines, city,
                // state and zip, and has type RepairFacility. With no address, shipToLocation
                // stays unset.
                SIP.ShippingLocation shippingLocation = new SIP.ShippingLocation();
                shippingLocation.address = new SIP.Location {
                    streetAddress = repairOrder.RepairFacility.Address.StreetAddress,
                    streetAddress2 = repairOrder.RepairFacility.Address.StreetAddress2,
                    city = repairOrder.RepairFacility.Address.City,
                    stateCode = repairOrder.RepairFacility.Address.StateCode,
                    zip = repairOrder.RepairFacility.Address.Zip
                };
                shippingLocation.locationType = SIP.ShippingLocationType.RepairFacility;
                shippingLocation.locationTypeSpecified = true;
                quote.shipToLocation = shippingLocation;
            }
            #endregion

            #region Vehicle
            SIP.Vehicle vehicle = new SIP.Vehicle();
            vehicle.vin = repairOrder.Vehicle.Vin;
            vehicle.vehicleType = repairOrder.Vehicle.TypeCode;
            // The Specified flags follow the XmlSerializer convention: when a flag is false, the
            // matching value is not written. So the year, cast to short, appears only when the
            // vehicle has one.
            if (repairOrder.Vehicle.Year != null) {
                vehicle.year = (short)repairOrder.Vehicle.Year;
                vehicle.yearSpecified = true;
            }
            vehicle.make = repairOrder.Vehicle.MakeName;
            vehicle.model = repairOrder.Vehicle.ModelName;
            // Mileage is capped at Constants.MaxMileage. A MileageIn of 1,250,000 is sent as
            // 999,999, while 84,300 is sent unchanged. A null mileage leaves the odometer
            // unspecified.
            if (repairOrder.Vehicle.MileageIn != null) {
                int odometerReading = repairOrder.Vehicle.MileageIn <= Constants.MaxMileage ?
                                      repairOrder.Vehicle.MileageIn.Value : Constants.MaxMileage;
                vehicle.odometerReading = odometerReading;
                vehicle.odometerReadingSpecified = true;
            }
            vehicle.licensePlateNum = repairOrder.Vehicle.LicensePlate;
            vehicle.paintCode = repairOrder.Vehicle.PaintCode;
            vehicle.trimCode = repairOrder.Vehicle.TrimCode;
            vehicle.fensalixVehicleId = repairOrder.Vehicle.FENSALIXRefID;

            quote.vehicleInfo = vehicle;
            #endregion

            // The required delivery date is always seven days after the current local time and
            // does not come from any input.
            quote.requiredDeliveryDate = DateTime.Now.AddDays(7);
            // itemsOrdered counts every selected item, but the loop below drops items with no OEM
            // part number. With 5 selected items of which 2 lack a number, itemsOrdered is 5 and
            // partLineItems holds 3.
            quote.itemsOrdered = selectedLineItems.Count;
            quote.itemsOrderedSpecified = true;

            List<SIP.QuoteLineDetails> quoteLineDetailsList = new List<SIP.QuoteLineDetails>();
            foreach (ProcurementPartLineItem procurementPartLineItem in selectedLineItems)
                if (!string.IsNullOrEmpty(procurementPartLineItem.OEMPartNumber)) {
                    SIP.QuoteLineDetails quoteLineDetails = new SIP.QuoteLineDetails();
                    quoteLineDetails.lineNumber = procurementPartLineItem.LineNumber;
                    quoteLineDetails.isCritical = true;
                    quoteLineDetails.isCriticalSpecified = true; // Always set the Specified property to true.
                    quoteLineDetails.partNumber = procurementPartLineItem.OEMPartNumber;
                    quoteLineDetails.stockNumber = procurementPartLineItem.StockNumber;
                    quoteLineDetails.description = procurementPartLineItem.PartDescription;
                    quoteLineDetails.partType = ProcurementUtility.ConvertPartTypeToPartTypeCode(procurementPartLineItem.PartType);
                    quoteLineDetails.quoteQty = procurementPartLineItem.QuoteQuantity;
                    quoteLineDetails.quoteQtySpecified = true; // Always set the Specified property to true.
                    quoteLineDetails.listPrice = Convert.ToDouble(procurementPartLineItem.ListPrice);
                    quoteLineDetails.listPriceSpecified = true; // Always set the Specified property to true.
                    quoteLineDetails.netPrice = Convert.ToDouble(procurementPartLineItem.NetPrice);
                    quoteLineDetails.netPriceSpecified = true; // Always set the Specified property to true.
                    quoteLineDetails.comments = procurementPartLineItem.Comments;
                    if (procurementPartLineItem.DeliveryDate != null) {
                        quoteLineDetails.deliveryDate = (DateTime)procurementPartLineItem.DeliveryDate;
                        quoteLineDetails.deliveryDateSpecified = true; // Always set the Specified property to true.
                    }
                    if (procurementPartLineItem.PNCNo != null) {
                        // PNCNo is sent as fensalixPartNumber only when present.
                        quoteLineDetails.fensalixPartNumber = (int)procurementPartLineItem.PNCNo;
                        quoteLineDetails.fensalixPartNumberSpecified = true; // Always set the Specified property to true.
                    }
                    quoteLineDetailsList.Add(quoteLineDetails);
                }

            // An empty selection, or one where no item has an OEM part number, gives an empty
            // partLineItems array rather than null.
            quote.partLineItems = quoteLineDetailsList.ToArray();

            // The selected vendor is passed in the filterBySupplier parameter of the NewQuoteRequest, 
            // so that a quote can be sent to a specific Vendor. 
            // This handles the multiple quote request scenario.     
            newQuoteRequest.Quote = quote;

            #region Supplier Relationship
            // Links the supplier to the vendor's location and single-line city address. long.Parse
            // runs outside any try block, so a null or non-numeric ExternalMasterVendorID throws
            // before anything is sent and is not wrapped in FENSALIXException.
            newQuoteRequest.buyerSellerRelationList = new SIP.SupplierRelationship[] { 
                    new SIP.SupplierRelationship { 
                        supplierId = long.Parse(masterVendor.ExternalMasterVendorID), 
                        description = ContactUtility.GetSingleLineCityAddress(vendor.Address), 
                        vendorLocationId = vendor.MasterVendorLocationID.Value.ToString() 
                    } 
                };
            #endregion

            // Carries the same supplier ID, parsed again, together with the master vendor's name.
            // This restricts the quote to this one supplier.
            newQuoteRequest.filterBySupplier = new SIP.SupplierIdentifiers[] { 
                new SIP.SupplierIdentifiers {
                    supplierId = long.Parse(masterVendor.ExternalMasterVendorID), 
                    supplierName = masterVendor.Name                    
                } 
            };

            ProcurementXmlSerializer<SIP.NewQuoteRequest> serializer = new ProcurementXmlSerializer<SIP.NewQuoteRequest>();
            // Validation runs outside the try block. A schema failure therefore propagates as
            // thrown, not wrapped in FENSALIXException, and no request is sent.
            ProcurementXmlValidationManager.Instance.Validate(serializer.Serialize(newQuoteRequest));

            SIP.NewQuoteResponse newQuoteResponse = null;

            // Any exception from the proxy call is wrapped. Only a SoapException adds detail text
            // from ProcurementUtility; for other exceptions the detail is empty and the cause
            // survives only as the inner exception.
            try {
                newQuoteResponse = _procurementServiceProxy.createNewRFQuote(newQuoteRequest);
            } catch (Exception ex) {
                string webServiceErrorDetails = string.Empty;
                if (ex is SoapException)
                    webServiceErrorDetails = ProcurementUtility.GetProcurementWebServiceErrorDetails(ex as SoapException);
                throw new FENSALIXException(string.Format("An error occurred in ProcurementServiceAdapter.CreateNewQuote(): {0}",
                                                     webServiceErrorDetails), ex);
            }

            // The FAILURE check has its own null guard and runs before the null check, so a null
            // response falls through to the next throw. In either case no quote ID is returned.
            if (newQuoteResponse != null && newQuoteResponse.responseType == SIP.ResponseType.FAILURE)
                throw new FENSALIXException(string.Format("An error occurred in ProcurementServiceAdapter.CreateNewQuote(): {0} {1}",
                                                     "newQuoteResponse.responseType = ResponseType.FAILURE", newQuoteResponse.message));
            if (newQuoteResponse == null)
                throw new FENSALIXException("An error occurred in ProcurementServiceAdapter.CreateNewQuote() - There is no response from SIP's ProcurementServiceProxy.createNewRFQuote().");

            // The returned sequence is appended, not swapped in, so entries already in the
            // caller's list stay ahead of the new ones. A null sequence leaves the list untouched.
            if (newQuoteResponse.pollingSequence != null)
                pollingSequence.AddRange(newQuoteResponse.pollingSequence);

            quoteID = newQuoteResponse.QuoteIdentifier.quoteId;

            return quoteID;
        }

        /// <summary>
        /// Asks SIP for a quote's status. The identifier always states documentStatus Requested.
        /// The response is returned as received once FAILURE and null have been ruled out.
        /// </summary>
        public SIP.QuoteStatusResponse GetQuoteStatus(long quoteID) {
            SIP.QuoteStatusRequest quoteStatusRequest = new SIP.QuoteStatusRequest();
            initializeCommonRequestParams(quoteStatusRequest, string.Empty);

            SIP.QuoteIdentifier quoteIdentifier = new SIP.QuoteIdentifier();
            quoteIdentifier.quoteId = quoteID;
            quoteIdentifier.documentStatus = SIP.QuoteStatus.Requested;
            quoteIdentifier.documentStatusSpecified = true; // Always set the Specified property to true.

            quoteStatusRequest.QuoteIdentifier = quoteIdentifier;

            ProcurementXmlSerializer<SIP.QuoteStatusRequest> serializer = new ProcurementXmlSerializer<SIP.QuoteStatusRequest>();
            ProcurementXmlValidationManager.Instance.Validate(serializer.Serialize(quoteStatusRequest));

            SIP.QuoteStatusResponse quoteStatusResponse = null;

            try {
                quoteStatusResponse = _procurementServiceProxy.getQuoteStatus(quoteStatusRequest);
            } catch (Exception ex) {
                string webServiceErrorDetails = string.Empty;
                if (ex is SoapException)
                    webServiceErrorDetails = ProcurementUtility.GetProcurementWebServiceErrorDetails(ex as SoapException);
                // The quote ID goes into every error message from this method, so a failure can be
                // traced to the quote that caused it.
                throw new FENSALIXException(string.Format("An error occurred in ProcurementServiceAdapter.GetQuoteStatus(): QuoteID = {0}, {1}",
                                                     quoteID, webServiceErrorDetails), ex);
            }

            if (quoteStatusResponse != null && quoteStatusResponse.responseType == SIP.ResponseType.FAILURE)
                throw new FENSALIXException(string.Format("An error occurred in ProcurementServiceAdapter.GetQuoteStatus(): QuoteID = {0}, {1}, {2}",
                                                     quoteID, "quoteStatusResponse.responseType = ResponseType.FAILURE", quoteStatusResponse.message));
            if (quoteStatusResponse == null)
                throw new FENSALIXException(string.Format("An error occurred in ProcurementServiceAdapter.GetQuoteStatus() - There is no response from SIP's ProcurementServiceProxy.getQuoteStatus(). QuoteID = {0}", quoteID));

            return quoteStatusResponse;
        }

        /// <summary>
        /// Fetches one quote by ID, with its original request and the supplier's reply included.
        /// The identifier is built the same way as in GetQuoteStatus, and errors are handled the
        /// same way.
        /// </summary>
        public SIP.SearchQuoteResponse SearchQuote(long quoteID) {
            SIP.SearchQuoteRequest searchQuoteRequest = new SIP.SearchQuoteRequest();
            initializeCommonRequestParams(searchQuoteRequest, string.Empty);

            // Set the searchQuoteRequest's includeOriginalQuoteRequest and includeSupplierResponse parameters to true so that
            // SIP will return the Original Request and Supplier Response
            searchQuoteRequest.includeOriginalQuoteRequest = true;
            searchQuoteRequest.includeSupplierResponse = true;

            SIP.QuoteIdentifier quoteIdentifier = new SIP.QuoteIdentifier();
            quoteIdentifier.quoteId = quoteID;
            quoteIdentifier.documentStatus = SIP.QuoteStatus.Requested;
            quoteIdentifier.documentStatusSpecified = true; // Always set the Specified property to true.

            searchQuoteRequest.QuoteIdentifier = quoteIdentifier;

            ProcurementXmlSerializer<SIP.SearchQuoteRequest> serializer = new ProcurementXmlSerializer<SIP.SearchQuoteRequest>();
            ProcurementXmlValidationManager.Instance.Validate(serializer.Serialize(searchQuoteRequest));

            SIP.SearchQuoteResponse searchQuoteResponse = null;

            try {
                searchQuoteResponse = _procurementServiceProxy.searchQuote(searchQuoteRequest);
            } catch (Exception ex) {
                string webServiceErrorDetails = string.Empty;
                if (ex is SoapException)
                    webServiceErrorDetails = ProcurementUtility.GetProcurementWebServiceErrorDetails(ex as SoapException);
                throw new FENSALIXException(string.Format("An error occurred in ProcurementServiceAdapter.SearchQuote(): QuoteID = {0}, {1}",
                                                     quoteID, webServiceErrorDetails), ex);
            }

            if (searchQuoteResponse != null && searchQuoteResponse.responseType == SIP.ResponseType.FAILURE)
                throw new FENSALIXException(string.Format("An error occurred in ProcurementServiceAdapter.SearchQuote(): QuoteID = {0}, {1}, {2}",
                                                     quoteID, "searchQuoteResponse.responseType = ResponseType.FAILURE", searchQuoteResponse.message));
            if (searchQuoteResponse == null)
                throw new FENSALIXException(string.Format("An error occurred in ProcurementServiceAdapter.SearchQuote() - There is no response from SIP's ProcurementServiceProxy.searchQuote(). QuoteID = {0}", quoteID));

            return searchQuoteResponse;
        }

        /// <summary>
        /// Builds and submits an electronic purchase order and returns SIP's response once FAILURE
        /// and null are ruled out. The check that rfPurchaseOrder has items is needed because the
        /// carrier code is read from the first item only. For quote-level orders, the quote ID and
        /// supplier quote number also come from that first item.
        /// </summary>
        public SIP.NewPOResponse CreateElectronicPurchaseOrder(RepairOrder repairOrder, DomainObjects.PurchaseOrder rfPurchaseOrder,
                                                         WorkerSimple creator, int externalMasterVendorID) {
            Asserter.Assert(rfPurchaseOrder.Items.Count > 0, string.Format("ProcurementServiceAdapter.CreateElectronicPurchaseOrder() - The Purchase Order must have Purchase Order Items. Purchase Order ID: {0}", rfPurchaseOrder.ID.Value));

            // Only the first item's carrier code chooses the insurance branch below. Carrier codes
            // on later items are never read.
            string carrierCode = rfPurchaseOrder.Items[0].CarrierCode;

            SIP.NewPORequest newPORequest = new SIP.NewPORequest();
            // Unlike the quote calls, this passes creator.UserName, so an internal adapter sends
            // it as the userId when it is not empty.
            initializeCommonRequestParams(newPORequest, creator.UserName);

            SIP.PurchaseOrder purchaseOrder = new SIP.PurchaseOrder();
            purchaseOrder.repairOrderNumber = repairOrder.RepairOrderNumber;

            SIP.EstimateDetails estimateDetails = new SIP.EstimateDetails();
            estimateDetails.estimatorFirstName = creator.FirstName;
            estimateDetails.estimatorLastName = creator.LastName;
            estimateDetails.estimatorPhone = string.Empty;
            estimateDetails.estimateVersion = repairOrder.CurrentEstimateVersion;
            estimateDetails.eMailAddress = rfPurchaseOrder.CreatorEmailAddress;
            purchaseOrder.estimateDetails = estimateDetails;

            // When no item has a SIP quote item ID, the order is linked at quote level, and the
            // first item's SIPQuoteID must have a value. If even one item has a quote item ID,
            // this block is skipped and only the per-line quoteItemId links are sent.
            if (rfPurchaseOrder.Items.All(x => !x.SIPQuoteItemID.HasValue)) {
                // In this scenario where the Quote Item Id does not exist, then we must set the SearchQuoteID.
                long? sipQuoteID = rfPurchaseOrder.Items[0].SIPQuoteID;
                Asserter.Assert(sipQuoteID.HasValue, string.Format("ProcurementServiceAdapter.CreateElectronicPurchaseOrder() - A SIP Quote must exist. Purchase Order ID: {0}", rfPurchaseOrder.ID.Value));
                purchaseOrder.quoteId = sipQuoteID.Value;
                purchaseOrder.quoteIdSpecified = true; // Always set the Specified property to true.
                purchaseOrder.supplierQuoteNumber = rfPurchaseOrder.Items[0].SupplierQuoteNumber;
            }

            purchaseOrder.documentName = ProcurementUtility.GetPurchaseOrderDocumentName(repairOrder.RepairOrderNumber, rfPurchaseOrder.Number); // This is necessary to maintain unique document names in SIP. However, the document name longer than 100 chars (format: 'RO' + RO Number + PO Number)? 
            purchaseOrder.documentStatus = SIP.POStatus.Submitted;
            purchaseOrder.documentStatusSpecified = true; // Always set the Specified property to true.

            // Three cases apply. An empty first-item carrier code sends an InsuranceCompany with
            // null fields and a null claim number. A carrier code plus a repair order claim number
            // sends the repair order's carrier code and name, and sends the claim number only if
            // the repair order's own carrier code is non-empty. A carrier code with no insurance
            // record or no claim number leaves both fields unassigned.
            if (string.IsNullOrEmpty(carrierCode)) {
                // User has specified "No" to the Insurance Verify dialog when a PO is added
                purchaseOrder.insuranceCompany = new SIP.InsuranceCompany { VantiveCode = null, insuranceCompanyName = null };
                purchaseOrder.claimNumber = null;
            } else if (repairOrder.Insurance != null && !string.IsNullOrEmpty(repairOrder.Insurance.ClaimNumber)) {
                purchaseOrder.insuranceCompany = new SIP.InsuranceCompany {
                    VantiveCode = repairOrder.Insurance.CarrierCode ?? string.Empty,
                    insuranceCompanyName = repairOrder.CarrierName
                };
                // Do not send the claim number if the carrier code is empty.
                purchaseOrder.claimNumber = !string.IsNullOrEmpty(repairOrder.Insurance.CarrierCode) ? repairOrder.Insurance.ClaimNumber : null;
            }

            // A purchase order without an ID sends an empty string as poExternalId.
            purchaseOrder.poExternalId = rfPurchaseOrder.ID.HasValue ? rfPurchaseOrder.ID.ToString() : string.Empty;

            #region RepairFacility
            // Stays an empty Location when the repair facility has no address, because it is
            // filled only in the block below.
            SIP.Location repairFacilityAddress = new SIP.Location();

            // Uses the same configurable override and silent fallback as CreateNewQuote. Here the
            // resulting ID is also sent as the shipping location's locationId.
            int repairFacilityId = repairOrder.RepairFacilityID;

            try {
                if (CommonConfigurationSectionManager.Instance != null
                    && CommonConfigurationSectionManager.Instance.ProcurementRepairFacilityID != null
                    && CommonConfigurationSectionManager.Instance.ProcurementRepairFacilityID.Value != null)
                    repairFacilityId = (int)CommonConfigurationSectionManager.Instance.ProcurementRepairFacilityID.Value;
            } catch {
                // If an error occurs while attempting to read the procurement override repair facility ID, just ignore
                // the error and use the repairOrder.RepairFacilityID instead.
            }

            // This address copy leaves out county, country code and web address, unlike the one in
            // CreateNewQuote. shipToLocation is assigned only when an address exists.
            if (repairOrder.RepairFacility.Address != null) {
                repairFacilityAddress.streetAddress = repairOrder.RepairFacility.Address.StreetAddress;
                repairFacilityAddress.streetAddress2 = repairOrder.RepairFacility.Address.StreetAddress2;
                repairFacilityAddress.city = repairOrder.RepairFacility.Address.City;
                repairFacilityAddress.stateCode = repairOrder.RepairFacility.Address.StateCode;
                repairFacilityAddress.zip = repairOrder.RepairFacility.Address.Zip;

                SIP.ShippingLocation shippingLocation = new SIP.ShippingLocation();
                shippingLocation.address = new SIP.Location {
                    streetAddress = repairOrder.RepairFacility.Address.StreetAddress,
                    streetAddress2 = repairOrder.RepairFacility.Address.StreetAddress2,
                    city = repairOrder.RepairFacility.Address.City,
                    stateCode = repairOrder.RepairFacility.Address.StateCode,
                    zip = repairOrder.RepairFacility.Address.Zip
                };
                shippingLocation.locationId = repairFacilityId.ToString();
                shippingLocation.locationType = SIP.ShippingLocationType.RepairFacility;
                shippingLocation.locationTypeSpecified = true; // Always set the Specified property to true.

                purchaseOrder.shipToLocation = shippingLocation;
            }

            // The repair facility block is always attached, carrying the possibly overridden ID
            // rather than necessarily the repair order's own.
            purchaseOrder.repairFacilityLocation = new SIP.RepairFacility {
                repairFacilityID = repairFacilityId, // If repairOrder.RepairFacilityID is zero when this method is called, SIP will say "Invalid Repair Facility Id and it will return a failure
                repairFacilityIDSpecified = true, // Always set the Specified property to true.
                repairFacilityName = repairOrder.RepairFacility.Name,
                repairFacilityAddress = repairFacilityAddress,
                locationNumber = repairOrder.RepairFacility.Number
            };
            #endregion

            // Supplier Relationship
            purchaseOrder.supplierLocation = new SIP.SupplierRelationship {
                supplierId = externalMasterVendorID, // If vendor.ExternalMasterVendorId is zero, SIP will say "Not a valid vendor id" and it will return a failure 
                description = ContactUtility.GetSingleLineCityAddress(rfPurchaseOrder.Vendor.Address),
                vendorLocationId = rfPurchaseOrder.Vendor.MasterVendorLocationID.Value.ToString() // If rfPurchaseOrder.Vendor.VendorLocationId is less than zero, SIP will say "Invalid Vendor Location Id" and it will return a failure 
            };

            #region Vehicle
            // Uses the same vehicle mapping and mileage cap as CreateNewQuote. Here the year is
            // assigned from Year.Value without the explicit short cast used there.
            SIP.Vehicle vehicle = new SIP.Vehicle();
            vehicle.vin = repairOrder.Vehicle.Vin;
            vehicle.vehicleType = repairOrder.Vehicle.TypeCode;
            if (repairOrder.Vehicle.Year != null) {
                vehicle.year = repairOrder.Vehicle.Year.Value;
                vehicle.yearSpecified = true;
            }
            vehicle.make = repairOrder.Vehicle.MakeName;
            vehicle.model = repairOrder.Vehicle.ModelName;
            if (repairOrder.Vehicle.MileageIn != null) {
                int odometerReading = repairOrder.Vehicle.MileageIn <= Constants.MaxMileage ?
                                      repairOrder.Vehicle.MileageIn.Value : Constants.MaxMileage;
                vehicle.odometerReading = odometerReading;
                vehicle.odometerReadingSpecified = true;
            }
            vehicle.licensePlateNum = repairOrder.Vehicle.LicensePlate;
            vehicle.paintCode = repairOrder.Vehicle.PaintCode;
            vehicle.trimCode = repairOrder.Vehicle.TrimCode;
            vehicle.fensalixVehicleId = repairOrder.Vehicle.FENSALIXRefID;

            purchaseOrder.vehicleInfo = vehicle;
            #endregion

            // The date is sent only when it falls strictly after today. A null date, today's date
            // or an earlier date clears requiredDeliveryDateSpecified, so the element is omitted.
            // Time of day is ignored on both sides of the comparison.
            if (rfPurchaseOrder.RequiredDeliveryDate != null && rfPurchaseOrder.RequiredDeliveryDate.Value.Date > DateTime.Now.Date) {
                // !!! HACK This is necessary here due to suspected web service marshalling issue.
                purchaseOrder.requiredDeliveryDate = rfPurchaseOrder.RequiredDeliveryDate.Value;
                purchaseOrder.requiredDeliveryDateSpecified = true;
            } else {
                purchaseOrder.requiredDeliveryDateSpecified = false;
            }

            // Long comments are cut to the first MaxPurchaseOrderCommentsLength - 1 characters and
            // then trimmed. A 150-character comment becomes at most 99 characters, while one of
            // exactly 100 passes the length test and is kept whole after trimming. Null comments
            // become an empty string.
            if (rfPurchaseOrder.Comments != null && rfPurchaseOrder.Comments.Length > Constants.MaxPurchaseOrderCommentsLength)
                // SIP currently does not allow comments to exceed 100 chars
                purchaseOrder.comments = rfPurchaseOrder.Comments.Substring(0, (Constants.MaxPurchaseOrderCommentsLength - 1)).Trim();
            else
                purchaseOrder.comments = rfPurchaseOrder.Comments != null ? rfPurchaseOrder.Comments.Trim() : string.Empty;

            List<SIP.PurchaseOrderLineItem> purchaseOrderLineItems = new List<SIP.PurchaseOrderLineItem>();
            // Items without a UniqueSequenceNumber are skipped, so fewer lines than
            // rfPurchaseOrder.Items.Count may be sent. Each kept item's sequence number becomes
            // its poLineNumber.
            foreach (PurchaseOrderItem purchaseOrderItem in rfPurchaseOrder.Items)
                if (purchaseOrderItem.UniqueSequenceNumber != null) {
                    SIP.PurchaseOrderLineItem purchaseOrderLineItem = new SIP.PurchaseOrderLineItem();
                    purchaseOrderLineItem.poLineNumber = (int)purchaseOrderItem.UniqueSequenceNumber;
                    purchaseOrderLineItem.poLineNumberSpecified = true;
                    purchaseOrderLineItem.isCritical = purchaseOrderItem.IsCritical;
                    purchaseOrderLineItem.isCriticalSpecified = true; // Always set the Specified property to true.
                    purchaseOrderLineItem.oemNumber = purchaseOrderItem.PartNumber;
                    purchaseOrderLineItem.stockNumber = purchaseOrderItem.StockNumber;
                    purchaseOrderLineItem.description = purchaseOrderItem.PartDescription;
                    purchaseOrderLineItem.partType = ProcurementUtility.GetPartTypeCode(purchaseOrderItem);
                    purchaseOrderLineItem.poQty = purchaseOrderItem.OrderQuantity;
                    purchaseOrderLineItem.poQtySpecified = true; // Always set the Specified property to true.
                    // Unit list price and unit cost are sent as list and net price through
                    // explicit double casts. Both are always flagged as specified.
                    purchaseOrderLineItem.listPrice = (double)purchaseOrderItem.UnitListPrice;
                    purchaseOrderLineItem.listPriceSpecified = true; // Always set the Specified property to true.
                    purchaseOrderLineItem.netPrice = (double)purchaseOrderItem.UnitCost;
                    purchaseOrderLineItem.netPriceSpecified = true; // Always set the Specified property to true.

                    if (purchaseOrderItem.SIPQuoteItemID != null) {
                        purchaseOrderLineItem.quoteItemId = (long)purchaseOrderItem.SIPQuoteItemID;
                        purchaseOrderLineItem.quoteItemIdSpecified = true; // Always set the Specified property to true.
                    } else {
                        // In this scenario (managing / re-acquiring purchase orders), the SIP Quote's ID would be set instead of the Quote Item's ID.
                        purchaseOrderLineItem.quoteItemIdSpecified = false;
                    }

                    purchaseOrderLineItems.Add(purchaseOrderLineItem);
                }

            purchaseOrder.lineItems = purchaseOrderLineItems.ToArray();

            newPORequest.PurchaseOrder = purchaseOrder;

            ProcurementXmlSerializer<SIP.NewPORequest> serializer = new ProcurementXmlSerializer<SIP.NewPORequest>();
            ProcurementXmlValidationManager.Instance.Validate(serializer.Serialize(newPORequest));

            SIP.NewPOResponse newPOResponse = null;

            try {
                newPOResponse = _procurementServiceProxy.createNewPO(newPORequest);
            } catch (Exception ex) {
                string webServiceErrorDetails = string.Empty;
                if (ex is SoapException)
                    webServiceErrorDetails = ProcurementUtility.GetProcurementWebServiceErrorDetails(ex as SoapException);
                throw new FENSALIXException(string.Format("An error occurred in ProcurementServiceAdapter.CreateElectronicPurchaseOrder(): {0}",
                                                     webServiceErrorDetails), ex);
            }

            // Unlike the quote calls, the FAILURE message carries only SIP's message text, with no
            // response type label.
            if (newPOResponse != null && newPOResponse.responseType == SIP.ResponseType.FAILURE)
                throw new FENSALIXException(string.Format("An error occurred in ProcurementServiceAdapter.CreateElectronicPurchaseOrder(): {0}", newPOResponse.message));
            if (newPOResponse == null)
                throw new FENSALIXException("An error occurred in ProcurementServiceAdapter.CreateElectronicPurchaseOrder() - There is no response from SIP's ProcurementServiceProxy.createNewPO().");

            return newPOResponse;
        }

        /// <summary>
        /// Sends a retry request for the purchase order named by the caller's identifier, which is
        /// placed on the request unchanged. username follows the same userId rule as in
        /// CreateElectronicPurchaseOrder.
        /// </summary>
        public SIP.PORetryResponse RetryFailedElectronicPurchaseOrder(SIP.PurchaseOrderIdentifier purchaseOrderIdentifier, string username) {
            SIP.PORetryRequest retryPORequest = new SIP.PORetryRequest();
            initializeCommonRequestParams(retryPORequest, username);
            retryPORequest.PurchaseOrderIdentifier = purchaseOrderIdentifier;

            ProcurementXmlSerializer<SIP.PORetryRequest> serializer = new ProcurementXmlSerializer<SIP.PORetryRequest>();
            ProcurementXmlValidationManager.Instance.Validate(serializer.Serialize(retryPORequest));

            SIP.PORetryResponse retryPOResponse = null;

            try {
                retryPOResponse = _procurementServiceProxy.retryOldPO(retryPORequest);
            } catch (Exception ex) {
                string webServiceErrorDetails = string.Empty;
                if (ex is SoapException)
                    webServiceErrorDetails = ProcurementUtility.GetProcurementWebServiceErrorDetails(ex as SoapException);
                throw new FENSALIXException(string.Format("An error occurred in ProcurementServiceAdapter.RetryFailedElectronicPurchaseOrder(): {0}",
                                                     webServiceErrorDetails), ex);
            }

            if (retryPOResponse != null && retryPOResponse.responseType == SIP.ResponseType.FAILURE)
                throw new FENSALIXException(string.Format("An error occurred in ProcurementServiceAdapter.RetryFailedElectronicPurchaseOrder(): {0}", retryPOResponse.message));
            if (retryPOResponse == null)
                throw new FENSALIXException("An error occurred in ProcurementServiceAdapter.RetryFailedElectronicPurchaseOrder() - There is no response from SIP's ProcurementServiceProxy.retryOldPO().");

            return retryPOResponse;
        }

        /// <summary>
        /// Stamps the header fields directly onto the caller's object, so the dataValidationDetails
        /// passed in is modified. It returns nothing: success means only that serialization,
        /// validation and the proxy call raised no exception.
        /// </summary>
        public void SubmitDataValidationToSIP(SIP.EndUserDataValidationDetails dataValidationDetails, string username) {
            initializeCommonRequestParams(dataValidationDetails, username);

            // Here validation sits inside the try block, so schema failures are also wrapped in
            // FENSALIXException. No response is read or checked.
            try {
                ProcurementXmlSerializer<SIP.EndUserDataValidationDetails> serializer = new ProcurementXmlSerializer<SIP.EndUserDataValidationDetails>();
                ProcurementXmlValidationManager.Instance.Validate(serializer.Serialize(dataValidationDetails));

                _procurementServiceProxy.submitDataValidationResult(dataValidationDetails);
            } catch (Exception ex) {
                string webServiceErrorDetails = string.Empty;
                if (ex is SoapException)
                    webServiceErrorDetails = ProcurementUtility.GetProcurementWebServiceErrorDetails(ex as SoapException);
                throw new FENSALIXException(string.Format("An error occurred in ProcurementServiceAdapter.SubmitDataValidationToSIP(): {0}",
                                                     webServiceErrorDetails), ex);
            }
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Sets the fields every request carries. Tracing level, application ID and user type Buyer
        /// are fixed for all calls; only userId varies.
        /// </summary>
        private void initializeCommonRequestParams(SIP.ProcurementRequest request, string username) {
            request.tracingLevel = SIP.TracingLevel.DEBUG; // Log all SOAP requests/responses
            request.applicationId = "FENSALIX ONE RF";
            request.userType = SIP.UserType.Buyer; // The app is never going to be in a mode where users will want to be seen as the D&R rep.  So UserType will always be BUYER.
            // An internal adapter uses the given username unless it equals string.Empty. Otherwise
            // the name is read from the Security header, which only the credentialed constructor
            // sets. A null username is not equal to string.Empty, so an internal adapter passes it
            // through as a null userId.
            request.userId = _isConsumerInternal && username != string.Empty ? username : ((UsernameTokenType)_procurementServiceProxy.Security.UsernameToken).Username.Value;
        }
        #endregion

        #region Member Classes
        /// <summary>
        /// Limits applied before sending. MaxPurchaseOrderCommentsLength drives comment truncation
        /// in CreateElectronicPurchaseOrder, and MaxMileage caps odometer readings in both request
        /// builders.
        /// </summary>
        private static class Constants {
            public const int MaxPurchaseOrderCommentsLength = 100;
            public const int MaxMileage = 999999;
        }
        #endregion
    }
}
