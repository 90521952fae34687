using System;
using System.Text.RegularExpressions;

namespace FENSALIX.Common.DomainObjects
{
    // This class parses search terms entered by the user for the Search Screen.
    // Here are some of the rules taken into account:
    // 1. If the user enters the search terms in quotes, they should be searched for as an exact phrase
    // 2. When multiple quoted search terms are strung together, "All" matches must satisfy all phrases, whereas "Any" matches must satisfy one phrase
    // 3. All unquoted search terms are broken up by spaces (if outside of quotes), and so, are individually appended with an AND or OR

    public static class QuickSearchUtility
    {
		static readonly char[] SpecialSearchCharacters = new[] { '-' };
		
		/// <summary>
		/// Example with All: input Honda "front bumper" re-pair gives "Honda*" AND "front bumper"
		/// AND ("re-pair" OR "re-pair*"). Returns null for null or empty input.
		/// </summary>
		public static string GetFormattedSearchTerms(string searchTerms, SearchMatchMode matchMode)
		{
			if (string.IsNullOrEmpty(searchTerms))
				return null;

			// Counts length after quotes, hyphens and outer spaces are stripped, so "-a" is
			// rejected while an input that strips to zero characters passes on and yields an empty
			// string.
			if (removeSpecialCharacters(removeQuotes(searchTerms)).Length == 1)
				throw new QuickSearchFormatException("Search criteria must be at least 2 characters in length. For example: Honda");

			string formattedSearchTerms = string.Empty;
			// The capturing group keeps the quoted phrases in the split result, so they come back
			// as their own groups between the unquoted text.
			string[] searchTermGroups = Regex.Split(searchTerms, "(\".+?\")");
			
			foreach (string searchTermGroup in searchTermGroups)
			{
				// Skips empty or quote-only pieces so no dangling AND or OR is written.
				if (removeQuotes(searchTermGroup).Length > 0)
				{
					if (isQuoted(searchTermGroup))
					{
						if (formattedSearchTerms.Length > 0)
							formattedSearchTerms += string.Format(" {0} ", matchMode == SearchMatchMode.MatchAll ? "AND" : "OR");
						
						formattedSearchTerms += searchTermGroup;
					}
					else
					{
						// Stray quotes left outside a matched pair are dropped here, and repeated
						// spaces give empty words that the check below skips.
						var individualSearchTerms = removeQuotes(searchTermGroup).Split(' ');

						foreach (string individualSearchTerm in individualSearchTerms)
						{
							// A word made only of hyphens is dropped rather than sent as a bare
							// wildcard term.
							if (removeSpecialCharacters(individualSearchTerm).Length > 0)
							{
								if (formattedSearchTerms.Length > 0)
									formattedSearchTerms += string.Format(" {0} ", matchMode == SearchMatchMode.MatchAll ? "AND" : "OR");

								// Words holding a hyphen are also matched as an exact quoted term
								// besides the prefix form, wrapped in parentheses so the OR binds
								// before the outer AND.
								if (hasSpecialCharacters(individualSearchTerm))
									formattedSearchTerms += string.Format("(\"{0}\" OR ", individualSearchTerm);
								
								formattedSearchTerms += string.Format("\"{0}*\"", individualSearchTerm);

								if (hasSpecialCharacters(individualSearchTerm))
									formattedSearchTerms += ")";
							}
						}
					}
				}
			}
            
			return formattedSearchTerms;
		}

		static bool isQuoted(string phrase)
        {
			int firstQuoteIndex = phrase.IndexOf("\"");
			int lastQuoteIndex = phrase.LastIndexOf("\"");
			// Needs two distinct quote characters; a single quote does not count as quoted.
			return firstQuoteIndex >= 0 && lastQuoteIndex > firstQuoteIndex;
		}

		static string removeQuotes(string phrase)
        {
			return phrase.Replace("\"", string.Empty).Trim();
		}

		static bool hasSpecialCharacters(string word)
        {
            return word.IndexOfAny(SpecialSearchCharacters) >= 0;
		}

		static string removeSpecialCharacters(string word)
        {
			string cleansedWord = word;
			foreach (char c in SpecialSearchCharacters)
            {
				cleansedWord = cleansedWord.Replace(c.ToString(), string.Empty);
            }

			return cleansedWord.Trim();
		}
    }
}
