using System;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Web.Services.Protocols;
using System.Collections.Generic;

using FENSALIX.Common.DomainObjects.PartsProcurement;

using PartTypeCode = FENSALIX.Common.DomainObjects.PartsProcurement.PartTypeCode;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Static helpers for parts procurement. They handle image URL splitting, part type code
    /// mapping, part number matching, notes, document names, SOAP error text and delivery date
    /// selection.
    /// </summary>
    public static class ProcurementUtility
    {
        /// <summary>
        /// Gets the thumbnail image url from procurement image url.
        /// </summary>
        /// <param name="procurementImageUrl">The procurement image url.</param>
        /// <returns></returns>
        public static string GetPartThumbnailImageUrl(string procurementImageUrl)
        {
            // The combined URL is expected as "thumbnail,large". Any failure, including a null
            // input, yields an empty string instead of throwing.
            string partThumbnailImageUrl = string.Empty;

            try
            {
                // The first comma-separated segment is the thumbnail. For example, "a.jpg,b.jpg"
                // gives "a.jpg".
                partThumbnailImageUrl = procurementImageUrl.Split(Consts.Separator.ToCharArray())[0];
            }
            catch { }

            return partThumbnailImageUrl;
        }

        /// <summary>
        /// Gets the part large image url from procurement image url.
        /// </summary>
        /// <param name="procurementImageUrl">The procurement image url.</param>
        /// <returns></returns>
        public static string GetPartLargeImageUrl(string procurementImageUrl)
        {
            // An empty string is returned when the input is null or has no second segment.
            string partLargeImageUrl = string.Empty;

            try
            {
                // The second segment is the large image. For example, "a.jpg,b.jpg" gives "b.jpg",
                // while "a.jpg" throws IndexOutOfRange, which is swallowed.
                partLargeImageUrl = procurementImageUrl.Split(Consts.Separator.ToCharArray())[1];
            }
            catch { }

            return partLargeImageUrl;
        }

        /// <summary>
        /// Converts the part type code to part type.
        /// </summary>
        /// <param name="partTypeCode">The part type code.</param>
        /// <returns></returns>
        public static PartType ConvertPartTypeCodeToPartType(PartTypeCode partTypeCode)
        {
            PartType partType;
            // This mapping is not reversible. ReManufactured and Reconditioned both become PAM,
            // and the three glass codes become PAG. Unlisted codes fall back to PAN.
            switch (partTypeCode)
            {
                case PartTypeCode.OEM:
                    partType = PartType.PAN;
                    break;
                case PartTypeCode.OEMPartial:
                    partType = PartType.PAP;
                    break;
                case PartTypeCode.Recycled:
                    partType = PartType.PAL;
                    break;
                case PartTypeCode.Aftermarket:
                    partType = PartType.PAA;
                    break;
                case PartTypeCode.ReManufactured:
                    partType = PartType.PAM;
                    break;
                case PartTypeCode.Reconditioned:
                    partType = PartType.PAM;
                    break;
                case PartTypeCode.ReCored:
                    partType = PartType.PAR;
                    break;
                case PartTypeCode.ReChrome:
                    partType = PartType.PAC;
                    break;
                case PartTypeCode.Existing:
                    partType = PartType.PAE;
                    break;
                case PartTypeCode.OEMGlass:
                case PartTypeCode.NewNonOEMGlass:
                case PartTypeCode.Glass:
                    partType = PartType.PAG;
                    break;
                case PartTypeCode.Sublet:
                    partType = PartType.PASL;
                    break;
                case PartTypeCode.Other:
                    partType = PartType.PAO;
                    break;
                default:
                    partType = PartType.PAN;
                    break;
            }
            return partType;
        }

        /// <summary>
        /// Converts the PartType to PartTypeCode.
        /// </summary>
        /// <param name="partType">The part type.</param>
        /// <returns></returns>
        public static PartTypeCode ConvertPartTypeToPartTypeCode(PartType partType)
        {
            PartTypeCode approvedPartType;
            // Inverse of the mapping above, but PAM always returns ReManufactured and PAG always
            // returns OEMGlass. A round trip can therefore change Reconditioned or glass variants,
            // and unknown values default to OEM.
            switch (partType)
            {
                case PartType.PAN:
                    approvedPartType = PartTypeCode.OEM;
                    break;
                case PartType.PAP:
                    approvedPartType = PartTypeCode.OEMPartial;
                    break;
                case PartType.PAL:
                    approvedPartType = PartTypeCode.Recycled;
                    break;
                case PartType.PAA:
                    approvedPartType = PartTypeCode.Aftermarket;
                    break;
                case PartType.PAM:
                    approvedPartType = PartTypeCode.ReManufactured;
                    break;
                case PartType.PAR:
                    approvedPartType = PartTypeCode.ReCored;
                    break;
                case PartType.PAC:
                    approvedPartType = PartTypeCode.ReChrome;
                    break;
                case PartType.PAE:
                    approvedPartType = PartTypeCode.Existing;
                    break;
                case PartType.PAG:
                    approvedPartType = PartTypeCode.OEMGlass;
                    break;
                case PartType.PASL:
                    approvedPartType = PartTypeCode.Sublet;
                    break;
                case PartType.PAO:
                    approvedPartType = PartTypeCode.Other;
                    break;
                default:
                    approvedPartType = PartTypeCode.OEM;
                    break;
            }
            return approvedPartType;
        }

        /// <summary>
        /// Converts the APS part type to part type code.
        /// </summary>
        /// <param name="apsPartType">The APS part type.</param>
        /// <returns></returns>
        public static PartTypeCode? ConvertApsPartTypeToPartTypeCode(string apsPartType)
        {
            PartTypeCode? approvedPartType;
            // Matching is exact and case-sensitive. Note that "Recycle" is a full word, unlike the
            // two-letter codes. Null or unknown input gives null so the caller can fall back.
            switch (apsPartType)
            {
                case "OD":
                    approvedPartType = PartTypeCode.OEMdiscounted;
                    break;
                case "AM":
                    approvedPartType = PartTypeCode.Aftermarket;
                    break;
                case "RM":
                    approvedPartType = PartTypeCode.ReManufactured;
                    break;
                case "RC":
                    approvedPartType = PartTypeCode.Reconditioned;
                    break;
                case "Recycle":
                    approvedPartType = PartTypeCode.Recycled;
                    break;
                case "OB":
                    approvedPartType = PartTypeCode.OptionalOEMBlemished;
                    break;
                case "OO":
                    approvedPartType = PartTypeCode.OptionalOEMOverrun;
                    break;
                default:
                    approvedPartType = null;
                    break;
            }
            return approvedPartType;
        }

        /// <summary>
        /// Gets the part type code.
        /// </summary>
        /// <param name="purchaseOrderItem">The purchase order item.</param>
        /// <returns></returns>
        public static PartTypeCode GetPartTypeCode(PurchaseOrderItem purchaseOrderItem)
        {
            PartTypeCode approvedPartType;

            // The order of precedence is SIPPartTypeID, then APS part type, then the account's
            // PartType. The fallback requires Account to be a PartAccount with a PartType value,
            // otherwise it throws.
            if (purchaseOrderItem.SIPPartTypeID == null)
            {
                //Second - Check aps part type.
                PartTypeCode? apsPartType = ProcurementUtility.ConvertApsPartTypeToPartTypeCode(purchaseOrderItem.ApsPartType);
                //Third - get PartType from vehicle
                approvedPartType = (apsPartType != null) ? apsPartType.Value : ProcurementUtility.ConvertPartTypeToPartTypeCode(((PartAccount)purchaseOrderItem.Account).PartType.Value);
            }
            else
            {
                //First - Get part type from SIPPartTypeID
                try
                {
                    // An enum cast of an out-of-range int does not throw, so undefined numbers
                    // pass through as PartTypeCode values. Only the fallback in the catch handles
                    // exceptions.
                    approvedPartType = (PartTypeCode)purchaseOrderItem.SIPPartTypeID;
                }
                catch
                {
                    //Second - Check aps part type.
                    PartTypeCode? apsPartType = ProcurementUtility.ConvertApsPartTypeToPartTypeCode(purchaseOrderItem.ApsPartType);
                    //Third - get PartType from vehicle
                    approvedPartType = (apsPartType != null) ? apsPartType.Value : ProcurementUtility.ConvertPartTypeToPartTypeCode(((PartAccount)purchaseOrderItem.Account).PartType.Value);
                }
            }

            return approvedPartType;
        }

        /// <summary>
        /// Clean the part number
        /// </summary>
        /// <param name="partNumber"></param>
        /// <returns></returns>
        public static string CleanPartNumber(string partNumber)
        {
            //NOTE: GM Smart Export data always contains part number with GM LABOR or GM PART
            //so trim the "GM PART" and clear out for spaces and dot and dash.
            String partNumberResult = String.Empty;
            // Null or empty input returns an empty string.
            if (!String.IsNullOrEmpty(partNumber))
            {
                // The marker text is case-sensitive. After it is removed, every non-alphanumeric
                // character is dropped. For example, "GM PART 12-34.5" gives "12345".
                if (partNumber.Contains("GM PART"))
                    partNumber = partNumber.Trim().Replace("GM PART", String.Empty).Trim();

                partNumberResult = System.Text.RegularExpressions.Regex.Replace(partNumber, "[^a-zA-Z0-9]", string.Empty);
            }
            return partNumberResult;
        }

        /// <summary>
        /// Compares SIP and RPO item by part number and part description and stock number.
        /// The part number and part description is first trimmed before comparing.
        /// The logic is to match by part number and part description or part number.
        /// The RFPO item part number is finally compared with the SIP stock number.
        /// </summary>
        /// <param name="rfPOIPartNumber">The RFPOI part number.</param>
        /// <param name="rfPOIPartDescription">The RFPOI part description.</param>
        /// <param name="sipPOIPartNumber">The SIPPOI part number.</param>
        /// <param name="sipPOIStockNumber">The SIPPOI stock number.</param>
        /// <param name="sipPOIPartDescription">The SIPPOI part description.</param>
        /// <returns></returns>
        public static bool CompareSIPAndRFPOItems(string rfPOIPartNumber, string rfPOIPartDescription, string sipPOIPartNumber, string sipPOIStockNumber, string sipPOIPartDescription)
        {
            // Null values become empty strings, so two missing part numbers compare equal and
            // match.
            rfPOIPartNumber = string.IsNullOrEmpty(rfPOIPartNumber) ? string.Empty : rfPOIPartNumber.Trim();
            rfPOIPartDescription = string.IsNullOrEmpty(rfPOIPartDescription) ? string.Empty : rfPOIPartDescription.Trim();

            sipPOIPartNumber = string.IsNullOrEmpty(sipPOIPartNumber) ? string.Empty : sipPOIPartNumber.Trim();
            sipPOIStockNumber = string.IsNullOrEmpty(sipPOIStockNumber) ? string.Empty : sipPOIStockNumber.Trim();
            sipPOIPartDescription = string.IsNullOrEmpty(sipPOIPartDescription) ? string.Empty : sipPOIPartDescription.Trim();
            
            bool sipPOIMatched = false;

            //First check by part number + part description.
            if ((string.Compare(rfPOIPartNumber, sipPOIPartNumber, StringComparison.InvariantCultureIgnoreCase) == 0)
                && (string.Compare(rfPOIPartDescription, sipPOIPartDescription, StringComparison.InvariantCultureIgnoreCase) == 0))
            {
                sipPOIMatched = true;
            }

            //Second check by part number.
            else if (string.Compare(rfPOIPartNumber, sipPOIPartNumber, StringComparison.InvariantCultureIgnoreCase) == 0)
            {
                sipPOIMatched = true;
            }

            //Third check by stock number.
            else if (string.Compare(rfPOIPartNumber, sipPOIStockNumber, StringComparison.InvariantCultureIgnoreCase) == 0)
            {
                sipPOIMatched = true;
            }

            return sipPOIMatched;
        }

        /// <summary>
        /// Gets the part comments from vendor quote item.
        /// </summary>
        /// <param name="quoteItem">The quote item.</param>
        /// <returns></returns>
        public static string GetPartNotes(VendorQuoteItem quoteItem)
        {
            StringBuilder comments = new StringBuilder();

            if(quoteItem.IndustryCertifications != null)
                comments.Append(quoteItem.IndustryCertifications);

            // The + binds tighter than ??, so a null Comments still appends a single space. The
            // final Trim removes the stray spaces.
            comments.Append(" " + quoteItem.Comments ?? string.Empty);
            
            if (quoteItem.SupplierDesignations != null)
                comments.Append(string.Format("; {0}", quoteItem.SupplierDesignations));

            return comments.ToString().Trim();
        }

        /// <summary>
        /// Gets the document name of the purchase order.
        /// </summary>
        /// <param name="repairOrderNumber">The repair order number.</param>
        /// <param name="purchaseOrderNumber">The purchase order number.</param>
        /// <returns></returns>
        public static string GetPurchaseOrderDocumentName(string repairOrderNumber, int purchaseOrderNumber)
        {
            // The PO number is zero-padded to at least three digits. For example, ("RO55", 7)
            // gives "RO55-PO-007", and 1234 stays "1234".
            return string.Format("{0}-PO-{1:000}", repairOrderNumber, purchaseOrderNumber);
        }

        /// <summary>
        /// Gets the procurement web service error details.
        /// </summary>
        /// <param name="soapException">The soap exception.</param>
        /// <returns></returns>
        public static string GetProcurementWebServiceErrorDetails(SoapException soapException)
        {
            StringBuilder soapExceptionDetailsBuilder = new StringBuilder();

            soapExceptionDetailsBuilder.AppendLine(soapException.Message);

            // The detail text is preceded by a blank line, because AppendLine plus NewLine
            // separates it from the message.
            if (soapException.Detail != null)
                soapExceptionDetailsBuilder.AppendLine(Environment.NewLine + soapException.Detail.InnerText);

            return soapExceptionDetailsBuilder.ToString();
        }

        /// <summary>
        /// Returns the latest known delivery date. DateTime.MinValue marks an unset date and is
        /// ignored. For example, a SIP order date of 3 May and item dates of 1 May and 9 May give 9
        /// May. If no date is set, the RF order's own value is used and may be null.
        /// </summary>
        public static DateTime? GetExpectedDeliveryDate(PurchaseOrder rfPurchaseOrder, FENSALIX.Common.DomainObjects.PartsProcurement.PurchaseOrder sipPurchaseOrder, List<DateTime> orderedItemsDeliveryDates)
        {
            //Make a collection of items for selecting a maximum expected delivery date
            List<DateTime> deliveryDatesCollection = new List<DateTime>();

            //Seek a set ExpectedDeliveryDate.
            if (sipPurchaseOrder.expectedDeliveryDate != DateTime.MinValue)
                deliveryDatesCollection.Add(sipPurchaseOrder.expectedDeliveryDate);
            
            //Seek a set ExpectedDeliveryDate in ordered items.
            if (orderedItemsDeliveryDates != null && orderedItemsDeliveryDates.Count > 0)
                deliveryDatesCollection.AddRange(orderedItemsDeliveryDates.Where(deliveryDate => deliveryDate != DateTime.MinValue));
            
            //if we have one or more delivery dates.
            if (deliveryDatesCollection.Count > 0)
                return deliveryDatesCollection.Max(x => x);
            
            //If populated, use the original expected delivery date that was sent by the origiator.
            return rfPurchaseOrder.ExpectedDeliveryDate;
        }

        #region Internal Classes

        /// <summary>
        /// The separator between the thumbnail and large URLs in a combined procurement image URL.
        /// </summary>
        private class Consts
        {
            public const string Separator = ",";
        }

        #endregion
    }
}
