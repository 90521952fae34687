/*
 * Fetches the part lines of one repair order from a remote dealer system and turns them into
 * AdpPartsQuery objects. GetParts posts a form query with Basic credentials taken from the common
 * configuration, reads the XML reply into a string and deserializes it into RepairOrderDetail.
 * Part data arrives as parallel arrays of V items keyed by a one-based Idx, so
 * getAdpVectorMaxLength sizes the result and normalizeAdpVector aligns each array, filling gaps
 * with defaults. If that yields no parts, the getXmlElementByTag overloads search the raw XML by
 * tag name for a single part. Any failure is rethrown as FENSALIXExceptionEx carrying the dealer
 * and order numbers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml;
using System.IO;
using System.Xml.Serialization;
using FENSALIX.Framework;

namespace FENSALIX.Common.DomainObjects.AdpDms.Proxies
{
    /// <summary>
    /// One part line of a repair order as filled by GetParts, with prices parsed as decimal and
    /// quantities as short.
    /// </summary>
    public class AdpPartsQuery
    {
        public string OemNumber { get; set; }
        public decimal InvoiceListPrice { get; set; }
        public decimal UnitCostPrice { get; set; }
        public short QuantityFilled { get; set; }
        public short QuantityOrdered { get; set; }
        public string PartDescription { get; set; }
        public string AdpLineCode { get; set; }
    }

    /// <summary>
    /// Holds no state; every call opens its own HTTP request and shares only the configuration
    /// instance.
    /// </summary>
    public static class AdpDmsServiceRepairOrderDetailExtractAdapter
    {
        public static List<AdpPartsQuery> GetParts(string adpDealerID, string adpRoNumber, string adpDmsServiceRepairOrderDetailExtractUrl)
        {
            string logRequest;
            string logResponse;
            // Runs the same query for callers that do not need the request and response text kept
            // for logging.
            return GetParts(adpDealerID, adpRoNumber, adpDmsServiceRepairOrderDetailExtractUrl, out logRequest, out logResponse);
        }
        /// <summary>
        /// Get parts information corresponding to a repair order.
        /// </summary>
        /// <param name="adpDealerID">Dealer ID.</param>
        /// <param name="adpRoNumber">Repair order number.</param>
        /// <param name="adpDmsServiceRepairOrderDetailExtractUrl">Complete end point where to do the post.</param>
        /// <returns>List of AdpParts for a repair order.</returns>
        public static List<AdpPartsQuery> GetParts(string adpDealerID, string adpRoNumber, string adpDmsServiceRepairOrderDetailExtractUrl, out string logRequest, out string logResponse)
        {
            // Declared outside the try so the finally block can close whichever of them were
            // opened before a failure.
            Stream RequestStream = null;
            WebResponse ResponseWeb = null;
            Stream ResponseStream = null;
            StreamReader ResponseStreamReader = null;
            List<AdpPartsQuery> lstAdpParts = null;

            // Out values must be assigned on every path; these placeholders are replaced by the
            // request line and, once it is read, by the raw reply.
            logRequest = "Calling..";
            logResponse = "No Response yet";

            try
            {                
                var url = adpDmsServiceRepairOrderDetailExtractUrl;

                // The query id is fixed and only the dealer and order numbers vary, e.g. dealer 12
                // and order 5001 give dealerId=12&queryId=RoDetail_ByRo&qparamRONum=5001.
                var data = string.Format("dealerId={0}&queryId=RoDetail_ByRo&qparamRONum={1}", adpDealerID, adpRoNumber);

                logRequest = url + " POST: " + data;

                ASCIIEncoding encoding = new ASCIIEncoding();
                byte[] dataBytes = encoding.GetBytes(data);

                WebRequest requestWeb = WebRequest.Create(url);
                // Timeout is in milliseconds, so 120000 allows two minutes for getting the request
                // stream and the response.
                requestWeb.Timeout = 120000;
                requestWeb.Method = "POST";
                // ContentLength must match the bytes written below, so it is taken from the
                // encoded body rather than from the string.
                requestWeb.ContentLength = dataBytes.Length;
                requestWeb.ContentType = "application/x-www-form-urlencoded";

                //Adding credentials
                CredentialCache credentialCache = new CredentialCache();
                // The cache answers an authentication challenge for this URL, while the header
                // added below sends the same user and password with the first request.
                credentialCache.Add(new Uri(url), "Basic",
                                    new NetworkCredential(CommonConfigurationSectionManager.Instance.AdpDmsCredential.UserId,
                                        CommonConfigurationSectionManager.Instance.AdpDmsCredential.Password));
                requestWeb.Credentials = credentialCache;
                var userPass = CommonConfigurationSectionManager.Instance.AdpDmsCredential.UserId + ':' +
                               CommonConfigurationSectionManager.Instance.AdpDmsCredential.Password;
                requestWeb.Headers.Add("Authorization", "Basic " + Convert.ToBase64String(new ASCIIEncoding().GetBytes(userPass)));

                //Write Request
                RequestStream = requestWeb.GetRequestStream();
                RequestStream.Write(dataBytes, 0, dataBytes.Length);
                RequestStream.Close();

                //Get Response
                ResponseWeb = requestWeb.GetResponse();
                ResponseStream = ResponseWeb.GetResponseStream();
                Asserter.Assert(ResponseStream != null, string.Format("Assert error. ResponseStream is null"));
                ResponseStreamReader = new StreamReader(ResponseStream);
                // The whole reply is kept as a string because it is used twice: for
                // deserialization and, if no parts come out of that, for the tag search fallback.
                String Result = ResponseStreamReader.ReadToEnd();

                logResponse = Result;

                // The serializer maps the reply onto the generated RepairOrderDetail types; a
                // reply whose root element does not match throws here and ends in the catch.
                var RoDetailByRoSerializer = new XmlSerializer(typeof(AdpDmsServiceRepairOrderDetailExtractPIP.RepairOrderDetail));
                AdpDmsServiceRepairOrderDetailExtractPIP.RepairOrderDetail RoDetailByRoResult;
                using (TextReader RoDetailByRoReader = new StringReader(Result))
                {
                    RoDetailByRoResult = (AdpDmsServiceRepairOrderDetailExtractPIP.RepairOrderDetail)RoDetailByRoSerializer.Deserialize(RoDetailByRoReader);
                }

                // Only the first record is read. With no records lstAdpParts stays null; with
                // records but no part numbers it becomes an empty list, and both cases go on to
                // the fallback.
                if (RoDetailByRoResult != null 
                    && RoDetailByRoResult.RepairOrderDetailRecords != null 
                    && RoDetailByRoResult.RepairOrderDetailRecords.Length > 0)
                {
                    lstAdpParts = new List<AdpPartsQuery>();
                    AdpDmsServiceRepairOrderDetailExtractPIP.RepairOrderDetailRecord firstRoDetailRecord =
                            RoDetailByRoResult.RepairOrderDetailRecords[0];
                    // A null prtPartNo means no part lines, so the fallback below is tried.
                    if (firstRoDetailRecord.prtPartNo != null && firstRoDetailRecord.prtPartNo.Length > 0)
                    {
                        // The size is the larger of the array length and the highest Idx: items
                        // with Idx 1 and 3 give 3, so normalization yields ["A", "", "B"] and
                        // three records, the middle one with an empty part number and description
                        // Not available.
                        int partsCountMax = getAdpVectorMaxLength(firstRoDetailRecord.prtPartNo);
                        List<string> adpPartNoVector = normalizeAdpVector(partsCountMax, firstRoDetailRecord.prtPartNo, "");
                        List<string> adpDescVector = normalizeAdpVector(partsCountMax, firstRoDetailRecord.prtDesc, "Not available");
                        List<string> adpPrtLineCodeVector = normalizeAdpVector(partsCountMax, firstRoDetailRecord.prtLineCode, "");
                        // Every other array is aligned to the part number size; numeric columns
                        // default to "0" so a missing entry parses to zero.
                        List<string> adpPrtSaleVector = normalizeAdpVector(partsCountMax, firstRoDetailRecord.prtSale, "0");
                        List<string> adpPrtCostVector = normalizeAdpVector(partsCountMax, firstRoDetailRecord.prtCost, "0");
                        List<string> adpPrtQtyFilledVector = normalizeAdpVector(partsCountMax, firstRoDetailRecord.prtQtyFilled, "0");
                        List<string> adpPrtQtyOrderedVector = normalizeAdpVector(partsCountMax, firstRoDetailRecord.prtQtyOrdered, "0");

                        // Loops over partsCountMax, so with sparse indexes the trailing slots are
                        // turned into records too.
                        for (int iPart = 0; iPart < partsCountMax; iPart++)
                        {
                            AdpPartsQuery adpPartsQueryRecord = new AdpPartsQuery();
                            adpPartsQueryRecord.OemNumber = adpPartNoVector[iPart];
                            adpPartsQueryRecord.PartDescription = adpDescVector[iPart];
                            adpPartsQueryRecord.AdpLineCode = adpPrtLineCodeVector[iPart];


                            decimal decimalValue = 0;
                            // TryParse sets the value to 0 on failure; what happens next depends
                            // on Asserter, and anything it throws is wrapped by the catch below.
                            if (!decimal.TryParse(adpPrtSaleVector[iPart], out decimalValue))
                            {
                                Asserter.Assert(false, string.Format("Fail to parse prtSale[{0}].Value", iPart));
                            }
                            decimal decimalValue_1 = 0;
                            if (!decimal.TryParse(adpPrtCostVector[iPart], out decimalValue_1))
                            {
                                Asserter.Assert(false, string.Format("Fail to parse prtCost[{0}].Value", iPart));
                            }
                            short shortValue = 0;
                            // Quantities are short, so text outside -32768..32767 or with a
                            // decimal point fails to parse like any other bad text.
                            if (!short.TryParse(adpPrtQtyFilledVector[iPart], out shortValue))
                            {
                                Asserter.Assert(false, string.Format("Fail to parse prtQtyFilled[{0}].Value", iPart));
                            }
                            short shortValue_1 = 0;
                            if (!short.TryParse(adpPrtQtyOrderedVector[iPart], out shortValue_1))
                            {
                                Asserter.Assert(false, string.Format("Fail to parse qtyOrdered[{0}].Value", iPart));
                            }

                            adpPartsQueryRecord.InvoiceListPrice = decimalValue;
                            adpPartsQueryRecord.UnitCostPrice = decimalValue_1;
                            adpPartsQueryRecord.QuantityFilled = shortValue;
                            adpPartsQueryRecord.QuantityOrdered = shortValue_1;

                            lstAdpParts.Add(adpPartsQueryRecord);
                        }
                    }
                }
                // The fallback reads the raw XML without the generated types, for replies where
                // the structured path found no part lines.
                if(lstAdpParts == null || lstAdpParts.Count == 0)
                {
                    var responseXml = new XmlDocument();
                    // With XmlResolver set to null, LoadXml fetches no external DTD or entity the
                    // reply refers to.
                    responseXml.XmlResolver = null;
                    responseXml.LoadXml(Result);
                    // Each lookup takes the first element with that tag anywhere in the document,
                    // so this path yields at most one part even if the reply holds more.
                    var oemNumber = getXmlElementByTag(responseXml, "prtPartNo", "");                    
                    // If no prtPartNo element exists or its text is empty, the result stays null
                    // or the empty list from above.
                    if(! string.IsNullOrEmpty(oemNumber))
                    {
                        AdpPartsQuery adpPartsQueryRecord = new AdpPartsQuery();
                        adpPartsQueryRecord.OemNumber = oemNumber;        
                        // The casts select the decimal and short overloads, and the value passed
                        // is what a missing or empty tag returns.
                        adpPartsQueryRecord.InvoiceListPrice = getXmlElementByTag(responseXml, "prtSale", (decimal)0);
                        adpPartsQueryRecord.UnitCostPrice = getXmlElementByTag(responseXml, "prtCost", (decimal)0);
                        adpPartsQueryRecord.QuantityFilled = getXmlElementByTag(responseXml, "prtQtyFilled", (short)0);
                        adpPartsQueryRecord.QuantityOrdered = getXmlElementByTag(responseXml, "prtQtyOrdered", (short)0);
                        adpPartsQueryRecord.PartDescription = getXmlElementByTag(responseXml, "prtDesc", "Not available");
                        adpPartsQueryRecord.AdpLineCode = getXmlElementByTag(responseXml, "prtLineCode", "");
                        
                        lstAdpParts = new List<AdpPartsQuery>
                        {
                            adpPartsQueryRecord,
                        };

                    }

                }
            }
            catch (Exception ex)
            {
                // Every exception, including a failed deserialization or a timeout, is wrapped
                // with the dealer and order numbers, and the original is kept as the inner
                // exception.
                throw new FENSALIXExceptionEx("GetParts error found.", ex) { AdditionalInfo = string.Format("DealerID={0} Ro={1}.", adpDealerID, adpRoNumber) }; 
            }
            finally
            {
                // Cleanup the streams
				if (ResponseStreamReader != null)
					ResponseStreamReader.Close();
                if (ResponseStream != null)
                {
                    ResponseStream.Close();
                    ResponseStream.Dispose();
                }
				if (ResponseWeb != null)
					ResponseWeb.Close();
            }
            // Returns null when the reply has no records and no part tag, an empty list when
            // records exist but no part is found, and otherwise one entry per slot.
            return lstAdpParts;
        }



        /// <summary>
        /// Iterate AdpVector and put the value in the corresponding element returns a string array with maxCapacity Capacity
        /// 
        /// The V item has 2 parameters:
        ///   V.Idx: Pointer to position (BASE 1)
        ///   V.Value: Actual value 
        /// </summary>
        /// <param name="maxCapacity">Count total of elements</param>
        /// <param name="adpVector">List of items to analize</param>
        /// <param name="defaultValue">If maxCapacity!=adpVector.Length then it will set parameter defaultValue where is not found on adpVector:V.Idx</param>
        /// <returns>A list of adpVector normalized</returns>
        private static List<string> normalizeAdpVector(Int32 maxCapacity, AdpDmsServiceRepairOrderDetailExtractPIP.V[] adpVector, string defaultValue)
        {
            // Starts with maxCapacity copies of the default so every slot has a value; indexing by
            // Idx - 1 stays in range as long as Idx is between 1 and maxCapacity.
            List<string> amountsOfKeys = Enumerable.Repeat(defaultValue, maxCapacity).ToList();
            // Values are copied to their Idx; positions a sparse vector lacks keep the default.
            if(adpVector!=null && adpVector.Length>0)
            {
                foreach(AdpDmsServiceRepairOrderDetailExtractPIP.V adpVectorItem in adpVector)
                {
                    // Idx is one-based, and a later item with the same Idx overwrites an earlier
                    // one.
                    Int32 iChange = adpVectorItem.Idx - 1;
                    amountsOfKeys[iChange] = adpVectorItem.Value;                
                }
            }
            return amountsOfKeys;
        }
        
        /// <summary>
        /// Returns the larger of the item count and the highest Idx, so dense and sparse vectors
        /// both fit; it expects a non-null vector, which GetParts checks before calling.
        /// </summary>
        private static Int32 getAdpVectorMaxLength(AdpDmsServiceRepairOrderDetailExtractPIP.V[] adpVector)
        {
            Int32 maxLength = adpVector.Length;
            foreach(AdpDmsServiceRepairOrderDetailExtractPIP.V adpVectorItem in adpVector)
            {
                if(maxLength<adpVectorItem.Idx)
                {
                    maxLength = adpVectorItem.Idx;
                }
            }
            return maxLength;
        }

        /// <summary>
        /// Returns the text of the first element with this tag even if it is empty; the default
        /// applies only when no such element exists.
        /// </summary>
        private static string getXmlElementByTag(XmlDocument xml, string tagName,  string defaultValue)
        {
            var nodes = xml.GetElementsByTagName(tagName);
            if(nodes.Count>0)
            {
                return nodes[0].InnerText;
            }
            return defaultValue;
        }

        /// <summary>
        /// Empty text also gives the default, while unparsable text gives 0 because TryParse
        /// overwrites value; every call here passes 0 anyway.
        /// </summary>
        private static decimal getXmlElementByTag(XmlDocument xml, string tagName, decimal defaultValue)
        {
            var nodes = xml.GetElementsByTagName(tagName);
            if (nodes.Count > 0 && !string.IsNullOrEmpty(nodes[0].InnerText))
            {
                decimal value = defaultValue;
                decimal.TryParse(nodes[0].InnerText, out value);
                return value;
            }
            return defaultValue;
        }

        /// <summary>
        /// Follows the same rule as the decimal overload, within the short range.
        /// </summary>
        private static short getXmlElementByTag(XmlDocument xml, string tagName, short defaultValue)
        {
            var nodes = xml.GetElementsByTagName(tagName);
            if (nodes.Count > 0 && !string.IsNullOrEmpty(nodes[0].InnerText))
            {
                short value = defaultValue;
                short.TryParse(nodes[0].InnerText, out value);
                return value;
            }
            return defaultValue;
        }

    }
}
