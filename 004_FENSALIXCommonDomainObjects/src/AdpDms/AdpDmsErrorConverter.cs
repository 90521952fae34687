/*
 * Turns raw ADP DMS error text into user-facing messages, falling back to the trimmed original
 * when a known pattern is not recognised. Convert first tests the whole message against a fixed,
 * ordered list of phrases, and the first match wins. Otherwise it splits the text on "|" and
 * translates each piece on its own. The private helpers share one shape: a regex pulls a line
 * number or value out of the ADP text and fills a format string, and the helper returns the
 * caller's fallback text unchanged if the regex does not match.
 */
using FENSALIX.Framework;
using System;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace FENSALIX.Common.DomainObjects.AdpDms
{
    public static class AdpDmsErrorConverter
    {
        /// <summary>
        /// Returns null for empty or whitespace-only input; otherwise returns translated text with
        /// no leading or trailing whitespace, except for single-message branches whose format ends
        /// in CRLF.
        /// </summary>
        public static string Convert(string repairOrderNumber, string adpDmsError)
        {
            // The trimmed text is both the working result and the fallback the helpers return when
            // their regex fails to match.
            string result = adpDmsError.SafeTrim();

            if (string.IsNullOrEmpty(result))
                return null;

            // Splits into separate ADP messages and drops empty pieces; for example "2:A||2:B"
            // gives two entries. The untrimmed input is split here, so surrounding whitespace
            // stays on the first and last pieces.
            string[] errors = adpDmsError.Split(new string[] { "|" },
                                                                                    StringSplitOptions.RemoveEmptyEntries);

            // These top-level checks run against the whole unsplit string, so a known phrase
            // anywhere in a multi-part message replaces the entire result.
            if (adpDmsError.Contains("is required to be in the WIP file on the DMS"))
            {
                // The greedy capture runs to the last ") is required..." in the text, so
                // "2:RONumber (12345) is required to be in the WIP file on the DMS." yields
                // "12345". If it does not match, result stays as the trimmed original.
                Regex expression = new Regex(@"2:RONumber \((.*)\) is required to be in the WIP file on the DMS.");
                Match m = expression.Match(result);
                if (m != null && m.Success)
                {
                    string adpRoNumber = m.Groups[1].ToString();

                    result = string.Format("{0} not found. RO must be in Work In Process in the DMS.", adpRoNumber);
                }
            }
            else if (adpDmsError.Contains("cannot be updated with a C98, CLOSED, status."))
            {
                // The caller's repair order number is used here, not a number parsed from the ADP
                // text.
                result = string.Format("{0} status is \"closed\" in the DMS.", repairOrderNumber);
            }
            else if (adpDmsError.Contains("is locked by"))
            {
                result = string.Format("{0} locked for edit in the DMS.", repairOrderNumber);
            }
            else if (adpDmsError.Contains("Required parameter Country is missing"))
            {
                result = "Unable to add customer record to the DMS.  " +
                         "Address information is required." +
                         "\r\n";
            }
            else if (adpDmsError == "2:Line count must be a number from 1 to 702.")
            {
                result = "Workfile has no estimate.  " +
                         "At least one estimate line is required." +
                         "\r\n";
            }
            else if (adpDmsError.Contains("PromiseDate parameter is invalid") && (errors == null || errors.Length <= 1))
            {
                result = getPromiseDateError(adpDmsError, result, "The promise date value of {0} is invalid." + "\r\n");
            }
            else
            {
                if (errors != null && errors.Length > 0)
                {
                    StringBuilder sb = new StringBuilder();

                    // Each piece becomes one CRLF-terminated line in order; a piece with no known
                    // phrase is copied through as-is. When a helper's regex fails, the helper
                    // returns the whole trimmed input rather than the piece alone.
                    foreach (string formattedAdpDmsError in errors)
                    {
                        if (formattedAdpDmsError.Contains("The complaint code cannot be updated"))
                        {
                            sb.Append(getOrderedLineUpdateError(formattedAdpDmsError, result, "Line {0} part has been ordered in the DMS and cannot be updated." + "\r\n"));
                        }
                        else if (formattedAdpDmsError.Contains("DispatchCode is missing"))
                        {
                            sb.Append(getMissingDispatchCodeError(formattedAdpDmsError, result, "Line {0} dispatch code is missing.  Verify dispatch code is defined in the repair facility profile ADP Dealer Services settings." + "\r\n"));
                        }
                        else if (formattedAdpDmsError.Contains("The dispatch code must be a valid code"))
                        {
                            sb.Append(getInvalidDispatchCodeError(formattedAdpDmsError, result, "Line {0} dispatch code is invalid." + "\r\n"));
                        }
                        else if (formattedAdpDmsError.Contains("The labor type is invalid"))
                        {
                            // For "2:Labor Op ..." pieces this helper returns an empty string, so
                            // nothing is appended for them.
                            sb.Append(getInvalidLaborTypeCodeError(formattedAdpDmsError, result, "Line {0} labor type code is invalid." + "\r\n"));
                        }
                        else if (formattedAdpDmsError.Contains("The code must be a valid operation"))
                        {
                            sb.Append("OPCode is invalid.");
                        }
                        else if (formattedAdpDmsError.Contains("2:Line count must be a number from 1 to 702."))
                        {
                            sb.Append("Workfile has no estimate.  " +
                         "At least one estimate line is required." +
                         "\r\n");
                        }
                        else if (formattedAdpDmsError.Contains("Line cannot be deleted"))
                        {
                            sb.Append(getEstimateLineDeletedError(formattedAdpDmsError, result, "Line {0} part has been ordered in the DMS and cannot be updated." + "\r\n"));
                        }
                        else if (formattedAdpDmsError.Contains("PromiseDate parameter is invalid"))
                        {
                            sb.Append(getPromiseDateError(formattedAdpDmsError, result, "The promise date value of {0} is invalid." + "\r\n"));
                        }
                        else
                        {
                            sb.Append(formattedAdpDmsError + "\r\n");
                        }
                    }

                    // Trim removes the trailing CRLF left by the last appended piece.
                    result = sb.ToString().Trim();
                }
                else if (adpDmsError.Contains("The complaint code cannot be updated"))
                {
                    result = getOrderedLineUpdateError(adpDmsError, result, "Line {0} part has been ordered in the DMS and cannot be updated." + "\r\n");
                }
                else if (adpDmsError.Contains("DispatchCode is missing"))
                {
                    result = getMissingDispatchCodeError(adpDmsError, result, "Line {0} dispatch code is missing.  Verify dispatch code is defined in the repair facility profile ADP Dealer Services settings." + "\r\n");
                }
                else if (adpDmsError.Contains("The dispatch code must be a valid code"))
                {
                    result = getInvalidDispatchCodeError(adpDmsError, result, "Line {0} dispatch code is invalid." + "\r\n");
                }
                else if (adpDmsError.Contains("The labor type is invalid"))
                {
                    result = getInvalidLaborTypeCodeError(adpDmsError, result, "Line {0} labor type code is invalid." + "\r\n");
                }
                else if (adpDmsError.Contains("Line cannot be deleted"))
                {
                    result = getEstimateLineDeletedError(adpDmsError, result, "Line {0} part has been ordered in the DMS and cannot be updated." + "\r\n");
                }
                else if (adpDmsError.Contains("The code must be a valid operation"))
                {
                    result = "OPCode is invalid.";
                }
            }


            return result;
        }


        /// <summary>
        /// Group 1 holds the text between "2:Line " and the last " Key " before the phrase; this
        /// becomes the line number. On no match the fallback result is returned unchanged.
        /// </summary>
        private static string getOrderedLineUpdateError(string adpDmsError, string result, string orderedLineErrorFormat)
        {
            Regex expression = new Regex(@"2:Line (.*) Key (.*): The complaint code cannot be updated.");
            Match m = expression.Match(adpDmsError);
            if (m != null && m.Success)
            {
                string lineNumber = m.Groups[1].ToString();

                result = string.Format(orderedLineErrorFormat, lineNumber);
            }

            return result;
        }

        private static string getMissingDispatchCodeError(string adpDmsError, string result, string missingDispatchCodeErrorFormat)
        {
            // The regex looks for "linDispatchCode", while the caller selects this helper on the
            // shorter "DispatchCode is missing".
            Regex expression = new Regex(@"2:Line (.*) Key (.*): Required parameter linDispatchCode is missing.");
            Match m = expression.Match(adpDmsError);
            if (m != null && m.Success)
            {
                string lineNumber = m.Groups[1].ToString();

                result = string.Format(missingDispatchCodeErrorFormat, lineNumber);
            }

            return result;
        }

        private static string getInvalidDispatchCodeError(string adpDmsError, string result, string invalidDispatchCodeErrorFormat)
        {
            Regex expression = new Regex(@"2:Line (.*) Key (.*): The dispatch code must be a valid code.");
            Match m = expression.Match(adpDmsError);
            if (m != null && m.Success)
            {
                string lineNumber = m.Groups[1].ToString();

                result = string.Format(invalidDispatchCodeErrorFormat, lineNumber);
            }

            return result;
        }

        private static string getInvalidLaborTypeCodeError(string adpDmsError, string result, string invalidLaborTypeCodeErrorFormat)
        {
            //We need this check since ADP returns error like <errorMessage>2:Labor Op 03,5,0003,B,N,INCLUDED,SDD,SDD,OV,OVH,BODY,0</errorMessage>
            if (adpDmsError.SafeTrim().Contains("2:Labor Op"))
                return string.Empty;

            Regex expression = new Regex(@"2:Line (.*) Key (.*): The labor type is invalid.");
            Match m = expression.Match(adpDmsError);
            if (m != null && m.Success)
            {
                string lineNumber = m.Groups[1].ToString();

                result = string.Format(invalidLaborTypeCodeErrorFormat, lineNumber);
            }

            return result;
        }

        /// <summary>
        /// Reuses the "part has been ordered" wording passed in by the caller for lines ADP refuses
        /// to delete.
        /// </summary>
        private static string getEstimateLineDeletedError(string adpDmsError, string result, string orderedLineErrorFormat)
        {
            Regex expression = new Regex(@"2:Line (.*) Key (.*): Line cannot be deleted.");
            Match m = expression.Match(adpDmsError);
            if (m != null && m.Success)
            {
                string lineNumber = m.Groups[1].ToString();

                result = string.Format(orderedLineErrorFormat, lineNumber);
            }

            return result;
        }

        private static string getPromiseDateError(string adpDmsError, string result, string invalidPromiseDateErrorFormat)
        {
            // Captures everything between "2:The value " and " for the PromiseDate"; for example
            // "2:The value abc for the PromiseDate parameter is invalid." gives "The promise date
            // value of abc is invalid."
            Regex expression = new Regex(@"2:The value (.*) for the PromiseDate parameter is invalid.");
            Match m = expression.Match(adpDmsError);
            if (m != null && m.Success)
            {
                string invalidPromiseDate = m.Groups[1].ToString();

                result = string.Format(invalidPromiseDateErrorFormat, invalidPromiseDate);
            }

            return result;
        }
    }
}
