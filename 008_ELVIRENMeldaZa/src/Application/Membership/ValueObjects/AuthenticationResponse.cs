/*
 * Carries an access token with defaults of 3600 for ExpiresIn and Bearer for TokenType.
 */
using Newtonsoft.Json;

namespace ELVIREN.MeldaZa.Application.Membership.ValueObjects
{
    public class AuthenticationResponse
    {
        public int ExpiresIn { get; set; } = 3600;
        
        public string AccessToken { get; set; }
        
        public string TokenType { get; set; } = "Bearer";
    }
}
