using System;
using System.Linq;
using FENSALIX.Framework;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Utility for parsing specific EMS formats.
    /// </summary>
    public static class EmsParseUtility
    {
        /// <summary>
        /// Parses the <paramref name="supplementVersion"/> and attempts to convert that
        /// into a version number; returns false if unable to.
        /// </summary>
        /// <param name="supplementVersion">The supplement version text.</param>
        /// <param name="versionNumber">The parsed version number, or -1.</param>
        /// <returns><c>true</c> if a version number from 0 to 99 was parsed; otherwise, <c>false</c>.</returns>
        public static bool TryParseVersionNumber(string supplementVersion, out int versionNumber)
        {
            versionNumber = -1;
            try
            {
                // A null input is treated as an empty string, which gives -1 and returns false.
                supplementVersion = (supplementVersion ?? string.Empty).Trim();
                if (supplementVersion != string.Empty)
                {
                    // Any code starting with "E" counts as version 0, whatever follows it. For
                    // example, "E01" gives 0.
                    if (supplementVersion.Substring(0, 1) == "E")
                    {
                        versionNumber = 0;
                    }
                    else
                    {
                        int version;
                        if (supplementVersion.Substring(0, 1) == "S")
                        {
                            // An "S" prefix is followed by the supplement number. For example,
                            // "S3" gives 3, and "S" alone fails to parse, leaving -1.
                            if (int.TryParse(supplementVersion.Substring(1), out version))
                            {
                                versionNumber = version;
                            }
                        }
                        else if (int.TryParse(supplementVersion, out version))
                        {
                            versionNumber = version;
                        }
                    }
                }
                // Only 0 to 99 counts as success. For example, "S120" parses as 120 but returns
                // false, while still passing 120 out through versionNumber.
                return versionNumber >= 0 && versionNumber <= 99;
            }
            catch
            {
                // we're doing a "Try" method, so if it failed, return false!
                return false;
            }
        }

        /// <summary>
        /// Formats the Phone For the specific phone number.
        /// </summary>
        public static string ToPhoneNumber(ContactPhone contactPhone)
        {
            Asserter.AssertIsNotNullOrEmptyString("contactPhone.Number", contactPhone.Number);
            // The number must be exactly 10 characters. For example, "5551234567" with extension
            // "12" becomes "555-1234567+12".
            Asserter.Assert(contactPhone.Number.Length == 10, "EMS requires minimum 10 digit phone number");

            string number = string.Format(
                "{0}-{1}{2}",
                contactPhone.Number.Substring(0, 3),
                contactPhone.Number.Substring(3, 3),
                contactPhone.Number.Substring(6, 4));

            if (string.IsNullOrEmpty(contactPhone.Extension) == false)
            {
                return string.Format("{0}+{1}", number, contactPhone.Extension);
            }

            return number;
        }
    }
}
