/*
 * Wraps an OAuth 1.0a session with QuickBooks Online. Connect builds the consumer, runs the
 * authorization form and keeps the access token and company id it returns. Every later data call
 * signs its request with that token: Read, Query and the paging queries go out as signed GETs
 * through sendGetRequest, and Create, Update and Delete send an XML body as signed POSTs through
 * sendPostRequest. The consumer, token and company id are shared state set only by Connect, and
 * each data method throws unless all three are present. Faults returned by the service become
 * IntuitFaultResponseException, which GetFaultResponse and CheckFaultResponseHasErrorCode find
 * again inside wrapped exceptions. Disconnect, also run by Dispose, revokes the token and clears
 * it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using FENSALIX.Framework;
using FENSALIX.Framework.Tracing;
using FENSALIX.OpenAuth.Messaging;
using FENSALIX.OpenAuth.OAuth;
using FENSALIX.OpenAuth.OAuth.ChannelElements;
using Intuit.Ipp.Data;
using Intuit.Ipp.Utility;

namespace FENSALIX.Adapters.QuickBooksOnline
{
    internal class ConnectionContext : IDisposable
    {
        /// <summary>
        /// The key and secret go into the token manager that each Connect builds. They are static
        /// readonly, so they are read once when the type is first used, and later changes to the
        /// settings are not seen by running code.
        /// </summary>
        private static readonly string ConsumerKey = setting("ConsumerKey", "YOUR_CONSUMER_KEY");
        private static readonly string ConsumerSecret = setting("ConsumerSecret", "YOUR_CONSUMER_SECRET");

        private static readonly string IntuitOauthBaseUrl = setting("OauthBaseUrl", "http://127.0.0.1:8731/oauth/v1");
        /// <summary>
        /// The token and authorize addresses feed the ServiceProviderDescription in Connect. The
        /// disconnect address is used by Disconnect, and the API base starts every data URL.
        /// </summary>
        private static readonly string IntuitOauthRequestTokenUrl = setting("OauthRequestTokenUrl", "http://127.0.0.1:8731/oauth/v1/get_request_token");
        private static readonly string IntuitOauthAccessTokenUrl = setting("OauthAccessTokenUrl", "http://127.0.0.1:8731/oauth/v1/get_access_token");
        private static readonly string IntuitAuthorizeUrl = setting("AuthorizeUrl", "http://127.0.0.1:8731/Connect/Begin");
        private static readonly string IntuitDisconnectUrl = setting("DisconnectUrl", "http://127.0.0.1:8731/api/v1/Connection/Disconnect");
        private static readonly string IntuitApiBaseUrl = setting("ApiBaseUrl", "http://127.0.0.1:8731/v3");

        /// <summary>
        /// One serializer is shared by Query&lt;T&gt;, the paging query and the POST error path to
        /// turn response XML into IntuitResponse objects.
        /// </summary>
        private readonly XmlObjectSerializer _ippSerializer = new XmlObjectSerializer();

        /// <summary>
        /// The service addresses and the consumer key and secret are settings (appSettings
        /// "QuickBooksOnline." and the name); without one the default is used, which points at this machine.
        /// </summary>
        private static string setting(string name, string defaultValue)
        {
            return System.Configuration.ConfigurationManager.AppSettings["QuickBooksOnline." + name] ?? defaultValue;
        }

        private bool _disposed;

        /// <summary>
        /// Delivery-method flag sets for MessageReceivingEndpoint. The WithHeader variants add
        /// AuthorizationHeaderRequest and are used by Disconnect and sendPostRequest. Plain get and
        /// post serve the token endpoints, the authorize page and data GETs.
        /// </summary>
        private const HttpDeliveryMethods getWithHeader = HttpDeliveryMethods.AuthorizationHeaderRequest | HttpDeliveryMethods.GetRequest;
        private const HttpDeliveryMethods get = HttpDeliveryMethods.GetRequest;
        private const HttpDeliveryMethods postWithHeader = HttpDeliveryMethods.AuthorizationHeaderRequest | HttpDeliveryMethods.PostRequest;
        private const HttpDeliveryMethods post = HttpDeliveryMethods.PostRequest;

        /// <summary>
        /// _consumer stays null until Connect runs. _accessToken and _intuitCompanyID are set only
        /// by Connect, from the form's results. Disconnect clears the token but leaves the company
        /// id as it was.
        /// </summary>
        private DesktopConsumer _consumer;
        private string _accessToken;
        private string _intuitCompanyID;

        /// <summary>
        /// Only the setter is visible outside the class. The value is read only to build the
        /// callback URL.
        /// </summary>
        internal string FensalixOauthCallbackBaseUrl { private get; set; }

        private string FensalixOauthCallbackUrl
        {
            // Plain concatenation with no slash handling, so the base is expected without a
            // trailing slash or the path gets a doubled one.
            get { return FensalixOauthCallbackBaseUrl + "/ExternalRequestLandingPage.aspx"; }
        }

        internal bool HasAccessToken {
            get { return _accessToken.Exist(); }
        }

        /// <summary>
        /// Revokes the session with a signed GET, using the Authorization header, to the disconnect
        /// address. It traces the reply body and then clears the token. It returns at once when
        /// there is no token, so repeated calls send nothing.
        /// </summary>
        internal void Disconnect()
        {
            if (String.IsNullOrEmpty(_accessToken))
                return;

            var endpoint = new MessageReceivingEndpoint(IntuitDisconnectUrl, getWithHeader);
            // If the request throws, _accessToken stays set.
            using (IncomingWebResponse response = _consumer.PrepareAuthorizedRequestAndSend(endpoint, _accessToken))
            Tracer.RaiseVerbose("FENSALIX.Adapters.QuickBooksOnline", string.Format("Following response received on QuickBooks Online disconnect request: {0}", response.GetResponseReader().ReadToEnd()));

            // The token is cleared only after the reply has been read and traced.
            _accessToken = null;
        }

        /// <summary>
        /// Connect to QBO (this object is used to establish communication with Intuit API)
        /// </summary>
        /// <returns>TRUE - connected to QBO; FALSE - not connected</returns>
        internal bool Connect()
        {
            // Each call builds a fresh consumer and token manager, replacing whatever an earlier
            // Connect left in _consumer.
            bool isConnected = false;
            Tracer.RaiseVerbose("FENSALIX.Adapters.QuickBooksOnline", "Initiating OAuth connection with QuickBooks Online");
            try
            {

                // Request and access tokens are fetched with POST, and the user is sent to the
                // authorize page with GET. Messages are signed with HMAC-SHA1 under protocol 1.0a.
                var description = new ServiceProviderDescription
                {
                    RequestTokenEndpoint = new MessageReceivingEndpoint(IntuitOauthRequestTokenUrl, post),
                    UserAuthorizationEndpoint = new MessageReceivingEndpoint(IntuitAuthorizeUrl, get),
                    AccessTokenEndpoint = new MessageReceivingEndpoint(IntuitOauthAccessTokenUrl, post),
                    TamperProtectionElements = new ITamperProtectionChannelBindingElement[] { new HmacSha1SigningBindingElement() },
                    ProtocolVersion = ProtocolVersion.V10a
                };

                var tokenManager = new InMemoryTokenManager
                {
                    ConsumerKey = ConsumerKey,
                    ConsumerSecret = ConsumerSecret
                };

                _consumer = new DesktopConsumer(description, tokenManager);

                // A new GUID per attempt is appended to the callback as fensalix_id, so every
                // attempt's callback URL is distinct.
                string oAuthCallbackId = Guid.NewGuid().ToString();

                var optionalRedirectParameters = new Dictionary<string, string>();
                // The callback URL is built from FensalixOauthCallbackBaseUrl. That property must
                // be set before Connect, or the callback points at a relative
                // "/ExternalRequestLandingPage.aspx".
                optionalRedirectParameters.Add("oauth_callback", string.Format("{0}?fensalix_id={1}", FensalixOauthCallbackUrl, oAuthCallbackId));

                // The form receives the consumer and a delegate that performs the request-token
                // step. The delegate captures optionalRedirectParameters, so the callback travels
                // with that request.
                var authForm = new QBOnlineAuthenticationForm(_consumer, (DesktopConsumer c, out string requestToken) => c.RequestUserAuthorization(null, optionalRedirectParameters, out requestToken));

                // ShowDialog blocks until the form closes. Only then are its results read.
                authForm.ShowDialog();

                // When not connected, both token and company id are set to null, discarding values
                // from any earlier connection.
                isConnected = authForm.DialogResult;
                _accessToken = isConnected ? authForm.AccessToken : null;
                _intuitCompanyID = isConnected ? authForm.IntuitCompanyID : null;
            }
            catch (ProtocolException ex)
            {
                // Only ProtocolException is traced and wrapped in FENSALIXException; other
                // exceptions from the form or consumer propagate unchanged.
                Tracer.RaiseVerbose("FENSALIX.Adapters.QuickBooksOnline", "Error occurred while trying to establish a connection with QuickBooks Online" + ex.Message);
                throw new FENSALIXException(ex.Message, ex);
            }

            return isConnected;
        }

        /// <summary>
        /// The flag is set before Disconnect runs, so a second Dispose does nothing even if the
        /// first one's disconnect threw. Errors from Disconnect are swallowed so disposal itself
        /// does not throw.
        /// </summary>
        public void Dispose()
        {
            if (_disposed)
                return;

            _disposed = true;

            try
            {
                Disconnect();
            }
            catch {}
        }

        #region Public API


        internal string Read(string entityName, string entityId)
        {
            // The same guard opens Update, Delete, Create and Query: it throws FENSALIXException
            // unless Connect left a consumer, a token and a company id.
            if(_consumer == null || !_accessToken.Exist() || !_intuitCompanyID.Exist())
            {
                throw new FENSALIXException(string.Format("Error in QuickBooksOnline. Attempting to read {1} without authenticating first for company {0}, entityName {1}, entityId {2}", _intuitCompanyID, entityName, entityId));
            }
            
            // Example: for company 123, entity "customer" and id "5", the GET goes to the API base
            // followed by /company/123/customer/5. The raw response text is returned unparsed.
            var resourceURL =  string.Format("{0}/company/{1}/{2}/{3}", IntuitApiBaseUrl, _intuitCompanyID, entityName, entityId);

            return sendGetRequest(resourceURL);
        }

        internal string Update(
            string entityName,
            string contentBody)
        {
            if(_consumer == null || !_accessToken.Exist() || !_intuitCompanyID.Exist())
            {
                throw new FENSALIXException(string.Format("Error in QuickBooksOnline. Attempting to update {1} without authenticating first for company {0}, entityName {1}, contentBody {2}", _intuitCompanyID, entityName, contentBody));
            }
            
            // Update and Delete post to the entity URL with operation=update or operation=delete.
            // Create posts to the same URL with no operation parameter. The caller's XML body is
            // sent unchanged.
            var resourceURL = string.Format("{0}/company/{1}/{2}?operation=update", IntuitApiBaseUrl, _intuitCompanyID, entityName);

            return sendPostRequest(resourceURL, contentBody);
        }

        internal string Delete(
            string entityName,
            string contentBody)
        {
            if(_consumer == null || !_accessToken.Exist() || !_intuitCompanyID.Exist())
            {
                throw new FENSALIXException(string.Format("Error in QuickBooksOnline. Attempting to delete {1} without authenticating first for company {0}, entityName {1}, contentBody {2}", _intuitCompanyID, entityName, contentBody));
            }
            
            var resourceURL = string.Format("{0}/company/{1}/{2}?operation=delete", IntuitApiBaseUrl, _intuitCompanyID, entityName);

            return sendPostRequest(resourceURL, contentBody);
        }

        internal string Create(
            string entityName,
            string contentBody)
        {
            if(_consumer == null || !_accessToken.Exist() || !_intuitCompanyID.Exist())
            {
                throw new FENSALIXException(string.Format("Error in QuickBooksOnline. Attempting to create {1} without authenticating first for company {0}, entityName {1}, contentBody {2}", _intuitCompanyID, entityName, contentBody));
            }
            
            var resourceURL = string.Format("{0}/company/{1}/{2}", IntuitApiBaseUrl, _intuitCompanyID, entityName);

            return sendPostRequest(resourceURL, contentBody);
        }


        /// <summary>
        /// Queries Intuit Api with the specified query (use Uri Encoding; Use {} for and).
        /// </summary>
        /// <param name="unencodedQuery">The unencoded query. (or use Intuit.Ipp.QueryService / RestUtil.QuoteString())</param>
        /// <returns></returns>
        internal string Query(string unencodedQuery)
        {
            if(_consumer == null || !_accessToken.Exist() || !_intuitCompanyID.Exist())
            {
                throw new FENSALIXException(string.Format("Error in QuickBooksOnline. Attempting to run a query without authenticating first for company {0}, query {1}", _intuitCompanyID, unencodedQuery));
            }

            //url encode query
            var query = UrlUtility.UrlEncode(unencodedQuery);
            //using the access token
            var resourceURL = string.Format("{0}/company/{1}/query?query={2}", IntuitApiBaseUrl, _intuitCompanyID, query);
            // Returns the raw response text. Query<T> parses it.
            return sendGetRequest(resourceURL);
        }

        internal List<T> Query<T>(string query, params object[] args) where T : IntuitEntity
        {
            // The query is a composite format string: args fill {0}, {1} and so on, and literal
            // braces in the query must be doubled.
            return Query<T>(string.Format(query, args));
        }

        internal List<T> Query<T>(string query) where T : IntuitEntity
        {
            var result = new List<T>();
            string xmlResult = Query(query);

            // If the answer does not deserialize to an IntuitResponse, or holds no QueryResponse,
            // an empty list is returned with a trace. A Fault throws IntuitFaultResponseException
            // carrying the query text.
            var intuitResponse = _ippSerializer.Deserialize<IntuitResponse>(xmlResult) as IntuitResponse;
            if(intuitResponse == null)
            {
                Tracer.RaiseVerboseFormat("FENSALIX.Adapters.QuickBooksOnline", "QuickbooksOnline Connection.Query<{0}> returns no IntuitResponse {1}", typeof(T), xmlResult);
                return result;
            }

            var fault = intuitResponse.AnyIntuitObject as Fault;
            if(fault != null)
            {
                throw new IntuitFaultResponseException(fault, typeof(T), true, string.Format("Query Request: {0}", query));
            }

            var queryResponse = intuitResponse.AnyIntuitObject as QueryResponse;
            if(queryResponse == null)
            {
                Tracer.RaiseVerboseFormat("FENSALIX.Adapters.QuickBooksOnline", "QuickbooksOnline Connection.Query<{0}> returns no QueryResponse {1}", typeof(T), xmlResult);
                return result;
            }
            
            if(queryResponse.AnyIntuitObjects == null)
                return result;

            // Items are cast with as T, so entries of another type in the response are skipped
            // rather than failing the call.
            for(int i = 0; i < queryResponse.AnyIntuitObjects.Length; i++)
            {
                var item = queryResponse.AnyIntuitObjects[i] as T;
                if(item == null)
                    continue;
                result.Add(item);
            }

            return result;
        }

        /// <summary>
        /// Using the StartPosition and MaxResults paramters, query retrieves more than 100 records
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="entityName"></param>
        /// <param name="whereClause"></param>
        /// <returns></returns>
        internal List<T> QueryMoreThan100Records<T>(
            string entityName,
            string whereClause) where T : IntuitEntity
        {
            // Passes an empty select clause, which the overload turns into "*".
            return QueryMoreThan100Records<T>(entityName, string.Empty, whereClause);
        }

        /// <summary>
        /// Using the StartPosition and MaxResults paramters, query retrieves more than 100 records
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="entityName"></param>
        /// <param name="selectClause"></param>
        /// <param name="whereClause"></param>
        /// <returns></returns>
        internal List<T> QueryMoreThan100Records<T>(
            string entityName,
            string selectClause,
            string whereClause) where T : IntuitEntity
        {
            var result = new List<T>();

            // First asks for the total with count(*) under the same where clause; the select
            // clause is not part of this query. whereClause is inserted raw after the entity name,
            // so it carries its own keyword, such as where.
            var queryForRecordCount = string.Format("select count(*) from {0} {1}", entityName, whereClause);
            var xmlResult = Query(queryForRecordCount);

            // Problems with the count query are lenient, giving an empty list and a trace. The
            // same problems on the page queries below throw FENSALIXException instead.
            var intuitResponse = _ippSerializer.Deserialize<IntuitResponse>(xmlResult) as IntuitResponse;
            if(intuitResponse == null)
            {
                Tracer.RaiseVerboseFormat("FENSALIX.Adapters.QuickBooksOnline", "QuickbooksOnline Connection.QueryMoreThan100Records<{0}> returns no IntuitResponse {1}", typeof(T), xmlResult);
                return result;
            }

            var fault = intuitResponse.AnyIntuitObject as Fault;
            if(fault != null)
            {
                throw new IntuitFaultResponseException(fault, typeof(T), true, string.Format("Query Request: {0}", queryForRecordCount));
            }

            var queryResponse = intuitResponse.AnyIntuitObject as QueryResponse;
            if(queryResponse == null)
            {
                Tracer.RaiseVerboseFormat("FENSALIX.Adapters.QuickBooksOnline", "QuickbooksOnline Connection.QueryMoreThan100Records<{0}> returns no QueryResponse {1}", typeof(T), xmlResult);
                return result;
            }

            // Fetches pages of at most 1000, with StartPosition counting from 1. A total of 2500
            // runs three rounds: position 1 with MaxResults 1000, then 1001 with 1000, then 2001
            // with 500. A total of 0 skips the loop and returns an empty list.
            int remainingRecords = queryResponse.totalCount;
            int startPosition = 1;
            while(remainingRecords > 0)
            {
                int recordsToRetrieveThisRound = remainingRecords < 1000 ? remainingRecords : 1000;
                remainingRecords = remainingRecords - recordsToRetrieveThisRound;

                var actualQuery = string.Format("select {0} from {1} {2} StartPosition {3} MaxResults {4}", string.IsNullOrEmpty(selectClause) ? "*" : selectClause, entityName, whereClause, startPosition, recordsToRetrieveThisRound);
                xmlResult = Query(actualQuery);

                intuitResponse = _ippSerializer.Deserialize<IntuitResponse>(xmlResult) as IntuitResponse;
                if(intuitResponse == null)
                {
                    string errorMessage = string.Format("QuickbooksOnline Connection.QueryMoreThan100Records<{0}> returns bad IntuitResponse. Query={1} \r\n Response={2}", typeof(T), actualQuery, xmlResult);
                    Tracer.RaiseError("FENSALIX.Adapters.QuickBooksOnline", errorMessage);
                    throw new FENSALIXException(errorMessage);
                }

                fault = intuitResponse.AnyIntuitObject as Fault;
                if(fault != null)
                {
                    throw new IntuitFaultResponseException(fault, typeof(T), true, string.Format("Query Request: {0}", actualQuery));
                }

                queryResponse = intuitResponse.AnyIntuitObject as QueryResponse;
                if(queryResponse == null)
                {
                    string errorMessage = string.Format("QuickbooksOnline Connection.QueryMoreThan100Records<{0}> returns bad QueryResponse. Query={1} \r\n Response={2}", typeof(T), actualQuery, xmlResult);
                    Tracer.RaiseError("FENSALIX.Adapters.QuickBooksOnline", errorMessage);
                    throw new FENSALIXException(errorMessage);
                }

                // A page with no objects ends paging early and returns what was gathered so far,
                // even while remainingRecords is above 0.
                if(queryResponse.AnyIntuitObjects == null)
                    return result;

                for(int i = 0; i < queryResponse.AnyIntuitObjects.Length; i++)
                {
                    var item = queryResponse.AnyIntuitObjects[i] as T;
                    if(item == null)
                        continue;
                    result.Add(item);
                }

                // Advances by the requested page size, not by the number of items received or
                // kept.
                startPosition += recordsToRetrieveThisRound;
            }

            return result;
        }

        /// <summary>
        /// True when the fault found by GetFaultResponse holds an error whose code equals errorCode
        /// under ordinal, case-sensitive string equality. False when no fault is found.
        /// </summary>
        internal bool CheckFaultResponseHasErrorCode(Exception ex, string errorCode)
        {
            bool hasErrorCode = false;

            var faultResponse = GetFaultResponse(ex);
            if(faultResponse != null)
            {
                hasErrorCode = faultResponse.Error.Any(error => error.code == errorCode);
            }

            return hasErrorCode;
        }

        /// <summary>
        /// Walks ex and then its InnerException chain, and returns the fault of the first
        /// IntuitFaultResponseException. For example, a FENSALIXException wrapping one is matched
        /// at the second step. Returns null when the chain holds none. The returned fault can
        /// itself be null when sendPostRequest could not parse one from the error body.
        /// </summary>
        internal Fault GetFaultResponse(Exception ex)
        {
            Exception exception = ex;
            while(exception != null)
            {
                var item = exception as IntuitFaultResponseException;
                if(item != null)
                {
                    return item.FaultResponse;
                }

                exception = exception.InnerException;
            }

            return null;
        }

        #endregion

        /// <summary>
        /// Every exception from building, sending or reading the request is wrapped in
        /// FENSALIXException naming the URL, so a GET never raises IntuitFaultResponseException
        /// itself.
        /// </summary>
        private string sendGetRequest(string resourceUrl)
        {
            try
            {
                var endpoint = new MessageReceivingEndpoint(resourceUrl, get);

                string result;
                // The response is disposed once its full text has been read.
                using (IncomingWebResponse incomingWebResponse = _consumer.PrepareAuthorizedRequestAndSend(endpoint, _accessToken))
                {
                    result = incomingWebResponse.GetResponseReader().ReadToEnd();
                }

                return result;
            }
            catch (Exception ex)
            {
                string message = string.Format("Quickbooks Online error on GET. URL: {0}", resourceUrl);
                throw new FENSALIXException(message, ex);
            }
        }

        /// <summary>
        /// Signs and sends an XML POST. HTTP errors become IntuitFaultResponseException, with any
        /// Fault parsed from the error body. Other failures are traced together with the request
        /// body and wrapped in FENSALIXException.
        /// </summary>
        private string sendPostRequest(string resourceUrl, string contentBody)
        {
            try
            {
                var inputStream = new MemoryStream();
                // The content length is the UTF-8 byte count, not the character count: "é" is one
                // character but two bytes.
                byte[] buffer = Encoding.UTF8.GetBytes(contentBody);
                inputStream.Write(buffer, 0, buffer.Length);

                // Write left the position at the end; without this rewind the copy below would
                // send an empty body.
                inputStream.Seek(0, SeekOrigin.Begin);

                var endpoint = new MessageReceivingEndpoint(resourceUrl, postWithHeader);
                // The signed request comes from the consumer using the header delivery method.
                // Content type, method and length are then set on it, before the body is written.
                HttpWebRequest webRequest = _consumer.PrepareAuthorizedRequest(endpoint, _accessToken);
                webRequest.ContentType = "application/xml";
                webRequest.Method = "POST";
                webRequest.ContentLength = inputStream.Length;

                using (var outputStream = webRequest.GetRequestStream())
                    MessagingUtilities.CopyTo(inputStream, outputStream);

                try
                {
                    string responseText;
                    using (WebResponse response = webRequest.GetResponse())
                    {
                        responseText = readWebResponse(response);
                    }

                    return responseText;
                }
                catch (WebException ex)
                {
                    string responseText;

                    // A WebException with no response, such as a connection failure, has a null
                    // Response. readWebResponse turns that into an empty string, so no parse is
                    // tried and the fault stays null.
                    using (WebResponse response = ex.Response)
                    {
                        responseText = readWebResponse(response);
                    }

                    //look to see if there's a Fault object in the response
                    Fault faultObject = null;
                    if (responseText.Exist())
                    {
                        IntuitResponse intuitResponse = null;
                        // Parse errors are ignored, so the original WebException still surfaces,
                        // wrapped together with the raw body.
                        try
                        {
                            intuitResponse = _ippSerializer.Deserialize<IntuitResponse>(responseText) as IntuitResponse;
                        }
                        catch {}

                        if (intuitResponse != null)
                        {
                            faultObject = intuitResponse.AnyIntuitObject as Fault;
                        }
                    }

                    // Thrown with the fault, possibly null, the raw body and the WebException as
                    // the inner exception.
                    throw new IntuitFaultResponseException(faultObject, responseText, ex);
                }
            }
            catch (IntuitFaultResponseException)
            {
                // Rethrown as is, so the general handler below does not wrap it and callers still
                // see it at the top level.
                throw;
            }
            catch (Exception ex)
            {
                Tracer.RaiseError("FENSALIX.Adapters.QuickBooksOnline", string.Format("Error sending POST request to Quickbooks Online. URL: {0} \r\nRequest:\r\n{1}", resourceUrl, contentBody), ex);
                throw new FENSALIXException(string.Format("Error sending POST request to Quickbooks Online for Url: {0}", resourceUrl), ex);
            }
        }

        /// <summary>
        /// A null response or a null stream gives an empty string. The body is always decoded as
        /// UTF-8, whatever charset the response declares.
        /// </summary>
        private static string readWebResponse(WebResponse response)
        {
            string result = string.Empty;

            if (response != null)
            {
                using (var responseStream = response.GetResponseStream())
                {
                    if (responseStream != null)
                    {
                        using (var reader = new StreamReader(responseStream, Encoding.UTF8))
                        {
                            result = reader.ReadToEnd();
                        }
                    }
                }
            }

            return result;
        }
    }
}
