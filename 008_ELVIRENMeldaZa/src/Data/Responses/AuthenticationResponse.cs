/*
 * Access-token reply; the type defaults to Bearer and the lifetime defaults to 3600 seconds.
 */
namespace ELVIREN.MeldaZa.Data.Responses;

public class AuthenticationResponse
{
    public string TokenType { get; set; } = "Bearer";
    public int ExpiresIn { get; set; } = 3600;
    public string? AccessToken { get; set; }
}
