/*
 * Holds a club's template fields, each starting as an empty string and not null, and provides the
 * formatting step that turns a stored member message into display text.
 */
using System;
using System.Text;

namespace ELVIREN.MeldaZa.Application.Membership.ValueObjects
{
    public class ClubTemplateResponse
    {
        #region Properties
        public string ClubCode { get; set; } = "";
        public string ClientFacNum { get; set; } = "";
        public string FacName { get; set; } = "";
        public string Address1 { get; set; } = "";
        public string MemMessage { get; set; } = "";
        #endregion
        #region Methods
        /// <summary>
        /// Replaces |firstname| and |lastname|, turns the two-character text \n into
        /// Environment.NewLine, then makes one pass that collapses doubled newlines. For example,
        /// "Hi |firstname|\n\nBye" with "Ann" becomes "Hi Ann", a newline, then "Bye". Because the
        /// pass is single and left to right, three newlines in a row end up as two. A null name
        /// removes its placeholder.
        /// </summary>
        public static string GetFormattedMessage(string message, string firstName, string lastName)
        {
            // A null or empty message yields "" and not null, so callers can show the result
            // directly.
            if (string.IsNullOrEmpty(message))
            {
                return "";
            }

            //crlf => Environment.NewLine;
            return new StringBuilder(message)
                            .Replace("|firstname|", firstName)
                            .Replace("|lastname|", lastName)
                            .Replace(@"\n", Environment.NewLine)
                            .Replace(Environment.NewLine + Environment.NewLine, Environment.NewLine)
                            .ToString();
        }
        #endregion
    }
}
