/*
 * Carries club and facility text fields, each defaulting to an empty string, and offers a static
 * helper that fills a message template with a member's names.
 */
using System;
using System.Text;

namespace ELVIREN.MeldaZa.Data.Responses;

public class ClubTemplateResponse
{
    public string ClubCode { get; set; } = "";
    public string ClientFacNum { get; set; } = "";
    public string FacName { get; set; } = "";
    public string Address1 { get; set; } = "";
    public string MemMessage { get; set; } = "";

    /// <summary>
    /// Replacements run in order: name placeholders, then literal backslash-n to a newline, then a
    /// doubled CRLF to one newline; a null or empty message yields "".
    /// </summary>
    public static string GetFormattedMessage(string message, string firstName, string lastName)
    {
        if (string.IsNullOrEmpty(message))
        {
            return "";
        }
        return new StringBuilder(message)
                .Replace("|firstname|", firstName)
                .Replace("|lastname|", lastName)
                .Replace("\\n", Environment.NewLine)
                .Replace("\r\n\r\n", Environment.NewLine)
                .ToString();
    }
}
