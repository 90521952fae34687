using RestSharp;
using RestSharp.Authenticators;

namespace ELVIREN.MeldaZa.Data
{
    /// <summary>
    /// Sends the portal's CSRF token (read from its login page) with every request.
    /// </summary>
    public class CsrfAuthenticator : IAuthenticator
    {
        private readonly string _token;

        public CsrfAuthenticator(string token)
        {
            _token = token;
        }

        public void Authenticate(IRestClient client, IRestRequest request)
        {
            request.AddOrUpdateParameter("X-CSRF-TOKEN", _token, ParameterType.HttpHeader);
        }
    }

    /// <summary>
    /// Signs every Vast API request with the bearer token, the store number, the ACA ident and the
    /// API key of the shop's settings.
    /// </summary>
    public class VastAuthenticator : IAuthenticator
    {
        private readonly string _jwtToken;
        private readonly string _storeNumber;
        private readonly string _acaIdent;
        private readonly string _apiKey;

        public VastAuthenticator(string jwtToken, string storeNumber, string acaIdent, string apiKey)
        {
            _jwtToken = jwtToken;
            _storeNumber = storeNumber;
            _acaIdent = acaIdent;
            _apiKey = apiKey;
        }

        public void Authenticate(IRestClient client, IRestRequest request)
        {
            request.AddOrUpdateParameter("Authorization", "Bearer " + _jwtToken, ParameterType.HttpHeader);
            request.AddOrUpdateParameter("StoreNumber", _storeNumber, ParameterType.HttpHeader);
            request.AddOrUpdateParameter("AcaIdent", _acaIdent, ParameterType.HttpHeader);
            request.AddOrUpdateParameter("ApiKey", _apiKey, ParameterType.HttpHeader);
        }
    }
}
