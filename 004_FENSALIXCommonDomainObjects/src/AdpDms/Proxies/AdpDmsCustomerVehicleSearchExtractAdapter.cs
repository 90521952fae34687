/*
 * Queries a remote customer-vehicle extract over an HTTP POST and turns the XML reply into Contact
 * and Vehicle objects. Every public lookup ends in GetExtract(queryString, url), which sends the
 * form-encoded query with Basic credentials from the common configuration and deserializes a
 * W2kCustomerVehicleID. The query is built either from match criteria (phone or name) in
 * createQueryString or from a customer number. Each record is then mapped: CustomerConverter
 * builds the contact, and createVehicleFromAdpExtract builds vehicles from the record's parallel
 * per-field arrays. No state is kept between calls, and each call creates and releases its own
 * request and response.
 */
using FENSALIX.Common.DomainObjects.AdpDms.Converters;
using FENSALIX.Common.DomainObjects.AdpDms.Proxies.AdpDmsCustomerVehicleSearchExtractPIP;
using FENSALIX.Framework;
using FENSALIX.Framework.Tracing;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;

namespace FENSALIX.Common.DomainObjects.AdpDms.Proxies
{
    public static class AdpDmsCustomerVehicleSearchExtractAdapter
    {
        /// <summary>
        /// Searches by phone or name and keeps only records whose ServiceCustomer field is exactly
        /// "1". Each kept record yields one result pairing the converted contact with all of that
        /// record's vehicles, since no vehicle id is passed on. An extract with no record array
        /// gives an empty list, not null.
        /// </summary>
        public static List<CustomerVehicleExtractResult> GetCustomerVehicles(CustomerMatchCriteria matchCriteria, string adpDmsDealerID, string adpDmsCustomerVehicleSearchExtractUrl)
        {
            string queryString = createQueryString(matchCriteria, adpDmsDealerID);
            W2kCustomerVehicleID customerVehicleExtract = GetExtract(queryString, adpDmsCustomerVehicleSearchExtractUrl);
            List<CustomerVehicleExtractResult> results = new List<CustomerVehicleExtractResult>();

            if (customerVehicleExtract.W2kCustomerVehicleIDRecords != null)
            {
                foreach (W2kCustomerVehicleIDRecord adpCustomerRecord in customerVehicleExtract.W2kCustomerVehicleIDRecords)
                {
                    if (adpCustomerRecord.ServiceCustomer != "1")
                        continue;
                    Contact adpFensalixCustomer = CustomerConverter.Convert(adpCustomerRecord);
                    List<Vehicle> VehicleList = createVehicleFromAdpExtract(adpCustomerRecord, null);
                    CustomerVehicleExtractResult result = new CustomerVehicleExtractResult()
                    {
                        AdpCustNo = adpCustomerRecord.CustNo,
                        FensalixContact = adpFensalixCustomer,
                        FensalixVehicles = VehicleList
                    };
                    results.Add(result);
                }
            }

            return results;
        }

        /// <summary>
        /// Looks up by customer number instead of criteria and, unlike the criteria search, applies
        /// no ServiceCustomer filter. When optionalAdpVehicleId is null or empty, every vehicle of
        /// each record is returned. Otherwise each list holds only vehicles whose VehicleList entry
        /// at the same position equals that id, so a result can carry an empty vehicle list.
        /// </summary>
        public static List<CustomerVehicleExtractResult> GetCustomerVehicles(string adpDmsDealerID, string adpCustNo, string optionalAdpVehicleId, string adpDmsCustomerVehicleSearchExtractUrl)
        {
            W2kCustomerVehicleID customerVehicleExtract = GetExtract(adpDmsDealerID, adpCustNo, adpDmsCustomerVehicleSearchExtractUrl);
            List<CustomerVehicleExtractResult> results = new List<CustomerVehicleExtractResult>();

            if (customerVehicleExtract.W2kCustomerVehicleIDRecords != null)
            {
                foreach (W2kCustomerVehicleIDRecord adpCustomerRecord in customerVehicleExtract.W2kCustomerVehicleIDRecords)
                {
                    Contact adpFensalixCustomer = CustomerConverter.Convert(adpCustomerRecord);
                    List<Vehicle> VehicleList = createVehicleFromAdpExtract(adpCustomerRecord, optionalAdpVehicleId);
                    CustomerVehicleExtractResult result = new CustomerVehicleExtractResult()
                    {
                        AdpCustNo = adpCustomerRecord.CustNo,
                        FensalixContact = adpFensalixCustomer,
                        FensalixVehicles = VehicleList
                    };
                    results.Add(result);
                }
            }

            return results;
        }

        /// <summary>
        /// Returns only the vehicles for adpCustNo, merged across every record carrying that
        /// number. It returns null rather than an empty list when adpCustNo is null or when no
        /// record matches.
        /// </summary>
        public static List<Vehicle> GetVehicles(string adpDmsDealerID, string adpCustNo, string adpDmsCustomerVehicleSearchExtractUrl)
        {
            List<Vehicle> fensalixVehicles = null;
            W2kCustomerVehicleID customerVehicleExtract = GetExtract(adpDmsDealerID, adpCustNo, adpDmsCustomerVehicleSearchExtractUrl);
            if (customerVehicleExtract != null)
            {
                // All vehicles are grouped by CustNo first, and the lookup below then picks out a
                // single group.
                Dictionary<string, List<Vehicle>> fensalixCustVehs = convertFromAdpCustVehList(customerVehicleExtract);
                if (adpCustNo != null)
                    fensalixCustVehs.TryGetValue(adpCustNo, out fensalixVehicles);
            }
            return fensalixVehicles;
        }

        public static W2kCustomerVehicleID GetExtract(string adpDmsDealerID, string adpCustNo, string adpDmsCustomerVehicleSearchExtractUrl)
        {
            // Example: dealer "D1" and customer "1234" give
            // dealerId=D1&queryId=Cust_Veh&qparamType=CUSTNO&qparamValue=1234.
            string queryString = string.Format("dealerId={0}&queryId=Cust_Veh&qparamType=CUSTNO&qparamValue={1}", adpDmsDealerID, adpCustNo);
            return GetExtract(queryString, adpDmsCustomerVehicleSearchExtractUrl);
        }

        /// <summary>
        /// Sends one form-encoded POST and deserializes the whole response body. Any failure, from
        /// building the request through deserialization, is rethrown as FENSALIXExceptionEx with
        /// the query string in AdditionalInfo. The finally block releases whichever of reader,
        /// stream and response were created.
        /// </summary>
        public static W2kCustomerVehicleID GetExtract(string queryString, string adpDmsCustomerVehicleSearchExtractUrl)
        {
            Stream adpStream = null;
            WebResponse searchExtractResponse = null;
            StreamReader reader = null;
            W2kCustomerVehicleID customerVehicleExtract = null;
            try
            {
                // build URL for Get request
                // NOTE: this parameter block needs to be customized for each dealer. Missing parameters in WebParameters will result in error "ADP -115, No Query Qualify Found!"
                string url = adpDmsCustomerVehicleSearchExtractUrl;

                // convert post data to bytes
                string data = queryString;

                ASCIIEncoding ascii = new ASCIIEncoding();
                // The body is ASCII-encoded, so ContentLength equals the query's character count.
                // It has to be set before the request stream is opened.
                byte[] byteData = ascii.GetBytes(data);

                WebRequest QueryWebRequest = WebRequest.Create(url);
                // Timeout is in milliseconds, so 120000 allows two minutes.
                QueryWebRequest.Timeout = 120000;
                QueryWebRequest.Method = "POST";
                QueryWebRequest.ContentLength = byteData.Length;
                QueryWebRequest.ContentType = "application/x-www-form-urlencoded";

                // ADP Security Requirements:  with Preemptive httppost to send authorization data in handshake with post request
                // http://msdn.microsoft.com/en-us/library/system.net.credentialcache.default.aspx
                CredentialCache netCrendentialCache = new CredentialCache();
                // The credential is registered for this exact URI under the Basic scheme, so it is
                // offered only when that URI challenges.
                netCrendentialCache.Add(new Uri(url),
                    "Basic",
                    new NetworkCredential(CommonConfigurationSectionManager.Instance.AdpDmsCredential.UserId, CommonConfigurationSectionManager.Instance.AdpDmsCredential.Password));
                QueryWebRequest.Credentials = netCrendentialCache;

                // ADP Security: need basic auth in Header as well
                string authInfo = CommonConfigurationSectionManager.Instance.AdpDmsCredential.UserId + ":" + CommonConfigurationSectionManager.Instance.AdpDmsCredential.Password;
                // Unlike the cache above, this header is sent on the first request without waiting
                // for a challenge. The user id and password are joined with a colon, and the ASCII
                // bytes are Base64-encoded.
                QueryWebRequest.Headers.Add("Authorization", "Basic " + Convert.ToBase64String(new ASCIIEncoding().GetBytes(authInfo)));


                // this is the same procedure as the write-request in the PIP sample client app, with two differences.
                // 1. the using section is not used - it was not necessary to wrap the stream in the create request part of the PIP sample client app
                // 2. This app sends a file as parameter, whereas mine is going to send a string.  
                adpStream = QueryWebRequest.GetRequestStream();
                adpStream.Write(byteData, 0, byteData.Length);
                adpStream.Close(); // this call is what tells IIS "process this now" and get the response

                searchExtractResponse = QueryWebRequest.GetResponse();
                // The same adpStream variable is reused for the response, so the finally block
                // closes whichever stream it last held. The request stream was already closed
                // above.
                adpStream = searchExtractResponse.GetResponseStream();
                Asserter.Assert(adpStream != null, string.Format("Assert error. ResponseStream is null"));
                reader = new StreamReader(adpStream);

                // read stream use XmlSerializer
                System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(W2kCustomerVehicleID));
                // XmlSerializer throws if the root element does not match the mapping of
                // W2kCustomerVehicleID, and the catch below wraps that error.
                customerVehicleExtract = (W2kCustomerVehicleID)serializer.Deserialize(reader);

            }
            catch (Exception ex)
            {
                throw new FENSALIXExceptionEx("GetExtract error found.", ex)
                {
                    AdditionalInfo = string.Format("queryString={0}", queryString)
                };
            }
            finally
            {
                // The reader is closed before the stream it wraps, then the stream, then the
                // response. Each one is null-checked because a failure can happen before it
                // exists.
                if (reader != null)
                    reader.Close();
                if (adpStream != null)
                {
                    adpStream.Close();
                    adpStream.Dispose();
                }
                if (searchExtractResponse != null)
                    searchExtractResponse.Close();
            }

            return customerVehicleExtract;
        }

        /// <summary>
        /// A non-null PrimaryPhone, even an empty one, selects PHONE and is sent as given, e.g.
        /// "5551234" gives qparamType=PHONE&amp;qparamValue=5551234. Otherwise CompanyName, or
        /// LastName when CompanyName is null, is sent under LIKE, e.g. the last name "Van Dyke"
        /// becomes qparamValue=Van+Dyke.
        /// </summary>
        private static string createQueryString(CustomerMatchCriteria matchCriteria, string adpDmsDealerID)
        {
            string qparamType = "";
            string qparamValue = "";
            if (matchCriteria.PrimaryPhone != null)
            {
                qparamType = "PHONE";
                qparamValue = matchCriteria.PrimaryPhone;
            }
            else
            {
                // (not officially supported, best guess) Matching by lastname
                qparamType = "LIKE"; // (undocumented) finds an approximate match
                // If both CompanyName and LastName are null the value is empty. The name is
                // URL-encoded, so spaces or '&' in a name are escaped before reaching the server.
                qparamValue = WebUtility.UrlEncode(matchCriteria.CompanyName ?? matchCriteria.LastName); // alpha up to 9 characters (default), or up to 39 if LIKE is specified in the QPARMTYPE field else post query ...?
            }

            return string.Format("dealerId={0}&queryId=Cust_Veh&qparamType={1}&qparamValue={2}", adpDmsDealerID, qparamType, qparamValue);
        }

        /// <summary>
        /// Records that share a CustNo are appended to one list. For example, records for 100 (2
        /// VINs), 200 (1 VIN) and 100 (1 VIN) give 100→3 vehicles and 200→1. A null record array
        /// yields an empty dictionary.
        /// </summary>
        private static Dictionary<string, List<Vehicle>> convertFromAdpCustVehList(W2kCustomerVehicleID adpCustVehRecords)
        {
            Dictionary<string, List<Vehicle>> vehicleCache = new Dictionary<string, List<Vehicle>>();
            if (adpCustVehRecords.W2kCustomerVehicleIDRecords == null)
                return vehicleCache;
            foreach (W2kCustomerVehicleIDRecord adp in adpCustVehRecords.W2kCustomerVehicleIDRecords)
            {
                if (!vehicleCache.ContainsKey(adp.CustNo))
                    vehicleCache.Add(adp.CustNo, new List<Vehicle>());
                List<Vehicle> vehList = vehicleCache[adp.CustNo];
                vehList.AddRange(createVehicleFromAdpExtract(adp, null));
            }
            return vehicleCache;
        }

        /// <summary>
        /// Builds one Vehicle per position in the VIN array and reads Color, Make, Mileage and the
        /// other arrays at the same index. A field whose array is null or shorter is left unset.
        /// Per-field errors are logged and skipped so that one bad value does not drop the vehicle.
        /// An exception outside those blocks is logged, and the vehicles built so far are returned.
        /// </summary>
        private static List<Vehicle> createVehicleFromAdpExtract(W2kCustomerVehicleIDRecord adp, string optionalAdpVehicleId)
        {
            List<Vehicle> list = new List<Vehicle>();
            try
            {
                if (adp.VIN != null)
                {
                    for (int i = 0; i < adp.VIN.Length; i++)
                    {
                        // When an id is given, only the position whose VehicleList entry matches
                        // it is converted.
                        if (string.IsNullOrEmpty(optionalAdpVehicleId) || adp.VehicleList[i].Value == optionalAdpVehicleId)
                        {
                            Vehicle v = new Vehicle();

                            // value is reset once per vehicle and reused by every field for the
                            // log message. If a read throws before assigning it, the log shows the
                            // previous field's text.
                            string value = "";

                            // <VIN>
                            if (adp.VIN != null && adp.VIN.Length > i)
                            {
                                try
                                {
                                    value = adp.VIN[i].Value.Left(25); ;
                                    v.Vin = value;
                                }
                                catch (Exception ex)
                                {
                                    Tracer.RaiseInfoFormat("Error on parsing ADP Vehicle.{0}='{1}'. {2}", "VIN", value, ex.Message);
                                }
                            }
                            // A missing, null or empty VIN becomes "UNK", so every returned
                            // vehicle has a non-empty Vin.
                            if (string.IsNullOrEmpty(v.Vin))
                                v.Vin = "UNK";

                            // <Color>WHT</Color>
                            if (adp.Color != null && adp.Color.Length > i)
                            {
                                try
                                {
                                    value = adp.Color[i].Value.Left(25);
                                    v.ExteriorColor = value;
                                }
                                catch (Exception ex)
                                {
                                    Tracer.RaiseInfoFormat("Error on parsing ADP Vehicle.{0}='{1}'. {2}", "Color", value, ex.Message);
                                }
                            }

                            // <EngineNo>
                            if (adp.EngineNo != null && adp.EngineNo.Length > i)
                            {
                                try
                                {
                                    value = adp.EngineNo[i].Value;
                                    v.EngineName = value;
                                }
                                catch (Exception ex)
                                {
                                    Tracer.RaiseInfoFormat("Error on parsing ADP Vehicle.{0}='{1}'. {2}", "EngineNo", value, ex.Message);
                                }
                            }

                            // <License>
                            if (adp.License != null && adp.License.Length > i)
                            {
                                try
                                {
                                    value = adp.License[i].Value.Left(10);
                                    v.LicensePlate = value;
                                }
                                catch (Exception ex)
                                {
                                    Tracer.RaiseInfoFormat("Error on parsing ADP Vehicle.{0}='{1}'. {2}", "License", value, ex.Message);
                                }
                            }

                            // <Make>HON</Make>
                            if (adp.Make != null && adp.Make.Length > i)
                            {
                                try
                                {
                                    value = adp.Make[i].Value; // HON
                                    v.MakeCode = value;
                                }
                                catch (Exception ex)
                                {
                                    Tracer.RaiseInfoFormat("Error on parsing ADP Vehicle.{0}='{1}'. {2}", "Make", value, ex.Message);
                                }
                            }

                            // <MakeName>HONDA</MakeName>
                            if (adp.MakeName != null && adp.MakeName.Length > i)
                            {
                                try
                                {
                                    value = adp.MakeName[i].Value;
                                    v.MakeName = value;
                                }
                                catch (Exception ex)
                                {
                                    Tracer.RaiseInfoFormat("Error on parsing ADP Vehicle.{0}='{1}'. {2}", "MakeName", value, ex.Message);
                                }
                            }

                            // <Mileage>116410</Mileage>
                            if (adp.Mileage != null && adp.Mileage.Length > i)
                            {
                                string mileageValue = adp.Mileage[i].Value;
                                int mileage;
                                // TryParse means non-numeric text such as "" leaves MileageIn at
                                // its default and is only logged. "116410" becomes 116410.
                                if (int.TryParse(mileageValue, out mileage))
                                    v.MileageIn = mileage;
                                else
                                    Tracer.RaiseInfoFormat("Error on parsing ADP Vehicle.{0}='{1}'", "Mileage", mileageValue);
                            }

                            // <Model>ACC</Model>
                            if (adp.Model != null && adp.Model.Length > i)
                            {
                                try
                                {
                                    value = adp.Model[i].Value; // ACC
                                    // The raw code is passed through
                                    // VehicleConverter.GetFixedModelAbbrev before it is stored. If
                                    // that call throws, the log shows the raw code.
                                    value = VehicleConverter.GetFixedModelAbbrev(value);
                                    v.ModelCode = value;
                                }
                                catch (Exception ex)
                                {
                                    Tracer.RaiseInfoFormat("Error on parsing ADP Vehicle.{0}='{1}'. {2}", "Model", value, ex.Message);
                                }
                            }

                            // <ModelName>ACCORD COUPE LX</ModelName>
                            if (adp.ModelName != null && adp.ModelName.Length > i)
                            {
                                try
                                {
                                    value = adp.ModelName[i].Value;
                                    v.ModelName = value;
                                }
                                catch (Exception ex)
                                {
                                    Tracer.RaiseInfoFormat("Error on parsing ADP Vehicle.{0}='{1}'. {2}", "ModelName", value, ex.Message);
                                }
                            }

                            // <Year>2011</Year>
                            if (adp.VehicleYear != null && adp.VehicleYear.Length > i)
                            {
                                short year;
                                // short.TryParse accepts -32768 to 32767, so "2011" becomes 2011.
                                // An out-of-range or non-numeric year is logged and left unset.
                                if (short.TryParse(adp.VehicleYear[i].Value, out year))
                                    v.Year = year;
                                else
                                    Tracer.RaiseInfoFormat("Error on parsing ADP Vehicle.{0}='{1}'", "VehicleYear", adp.VehicleYear[i].Value);
                            }

                            list.Add(v);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Tracer.RaiseInfoFormat("Error on createVehicleFromAdpExtract. {0}", ex.Message);
            }


            return list;
        }
    }
}
