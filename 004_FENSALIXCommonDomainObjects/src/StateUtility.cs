/*
 * Keeps a fixed table of postal codes paired with upper-case names and offers two ways to use it:
 * a read-only view of the whole table, and an existence check on a code. Both read the same
 * private list, which nothing in this class changes after the type is initialised. Lookups are
 * plain scans, because the table is small and held as a list rather than a dictionary.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using FENSALIX.Framework;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    ///     Convenience class for dealing with State codes
    /// </summary>
    public static class StateUtility
    {
        /// <summary>
        /// Fifty-three entries: the fifty states plus DC, PR and VI. They are sorted by two-letter
        /// code, and each name is upper case. Callers of GetAll see the entries in this order, so
        /// new rows should go where their code sorts. Codes are used as keys by CodeExists and must
        /// stay unique for a code to map to one name. Names are not looked up anywhere here, so
        /// their exact spelling only matters for display.
        /// </summary>
        private static readonly List<KeyValuePair<string, string>> _stateList = new List<KeyValuePair<string, string>>
                                                                                    {
                                                                                            new KeyValuePair<string,
                                                                                                    string>("AK",
                                                                                                    "ALASKA"),
                                                                                            new KeyValuePair<string,
                                                                                                    string>("AL",
                                                                                                    "ALABAMA"),
                                                                                            new KeyValuePair<string, string>("AR","ARKANSAS"),
                                                                                            new KeyValuePair<string,string>("AZ","ARIZONA"),
                                                                                            new KeyValuePair<string,string>("CA","CALIFORNIA"),
                                                                                            new KeyValuePair<string,string>("CO","COLORADO"),
                                                                                            new KeyValuePair<string,string>("CT","CONNECTICUT"),
                                                                                            new KeyValuePair<string,string>("DC","DISTRICT OF COLUMBIA")
                                                                            ,
                                                                                            new KeyValuePair<string,
                                                                                                    string>("DE",
                                                                                                    "DELAWARE"),
                                                                                            new KeyValuePair<string,
                                                                                                    string>("FL",
                                                                                                    "FLORIDA"),
                                                                                            new KeyValuePair<string,string>("GA","GEORGIA"),
                                                                                            new KeyValuePair<string,string>("HI","HAWAII"),
                                                                                            new KeyValuePair<string,string>("IA","IOWA"),
                                                                                            new KeyValuePair<string,string>("ID","IDAHO"),
                                                                                            new KeyValuePair<string,string>("IL","ILLINOIS"),
                                                                                            new KeyValuePair<string,string>("IN","INDIANA"),
                                                                                            new KeyValuePair<string,string>("KS","KANSAS"),
                                                                                            new KeyValuePair<string,string>("KY","KENTUCKY"),
                                                                                            new KeyValuePair<string,string>("LA","LOUISIANA"),
                                                                                            new KeyValuePair<string,string>("MA","MASSACHUSETTS"),
                                                                                            new KeyValuePair<string,
                                                                                                    string>("MD",
                                                                                                    "MARYLAND"),
                                                                                            new KeyValuePair<string,string>("ME","MAINE"),
                                                                                            new KeyValuePair<string,string>("MI","MICHIGAN"),
                                                                                            new KeyValuePair<string,string>("MN","MINNESOTA"),
                                                                                            new KeyValuePair<string,string>("MO","MISSOURI"),
                                                                                            new KeyValuePair<string,string>("MS","MISSISSIPPI"),
                                                                                            new KeyValuePair<string,string>("MT","MONTANA"),
                                                                                            new KeyValuePair<string,string>("NC","NORTH CAROLINA"),
                                                                                            new KeyValuePair<string,string>("ND","NORTH DAKOTA"),
                                                                                            new KeyValuePair<string,string>("NE","NEBRASKA"),
                                                                                            new KeyValuePair<string,string>("NH","NEW HAMPSHIRE"),
                                                                                            new KeyValuePair<string,string>("NJ","NEW JERSEY"),
                                                                                            new KeyValuePair<string,string>("NM","NEW MEXICO"),
                                                                                            new KeyValuePair<string,string>("NV","NEVADA"),
                                                                                            new KeyValuePair<string,string>("NY","NEW YORK"),
                                                                                            new KeyValuePair<string,string>("OH","OHIO")
                                                                            ,
                                                                                            new KeyValuePair<string,
                                                                                                    string>("OK",
                                                                                                    "OKLAHOMA"),
                                                                                            new KeyValuePair<string,string>("OR","OREGON"),
                                                                                            new KeyValuePair<string,string>("PA","PENNSYLVANIA"),
                                                                                            new KeyValuePair<string,
                                                                                                    string>("PR",
                                                                                                    "PUERTO RICO"),
                                                                                            new KeyValuePair<string,string>("RI","RHODE ISLAND"),
                                                                                            new KeyValuePair<string,string>("SC","SOUTH CAROLINA"),
                                                                                            new KeyValuePair<string,string>("SD","SOUTH DAKOTA"),
                                                                                            new KeyValuePair<string,string>("TN","TENNESSEE"),
                                                                                            new KeyValuePair<string,string>("TX","TEXAS"),
                                                                                            new KeyValuePair<string,
                                                                                                    string>("UT",
                                                                                                    "UTAH"),
                                                                                            new KeyValuePair<string,
                                                                                                    string>("VA",
                                                                                                    "VIRGINIA"),
                                                                                            new KeyValuePair<string,string>("VI","VIRGIN ISLANDS"),
                                                                                            new KeyValuePair<string,string>("VT","VERMONT"),
                                                                                            new KeyValuePair<string,string>("WA","WASHINGTON"),
                                                                                            new KeyValuePair<string,string>("WI","WISCONSIN"),
                                                                                            new KeyValuePair<string,string>("WV","WEST VIRGINIA"),
                                                                                            new KeyValuePair<string,string>("WY","WYOMING")
                                                                                    };

        /// <summary>
        /// Static field initialisers run in text order, so this must stay below _stateList. Moved
        /// above it, the wrapper would be built around a null list and type initialisation would
        /// fail. ReadOnlyCollection wraps the list rather than copying it, so it always shows the
        /// list's current contents.
        /// </summary>
        private static readonly ReadOnlyCollection<KeyValuePair<string, string>> _stateCollection =
                new ReadOnlyCollection<KeyValuePair<string, string>>(_stateList);

        /// <summary>
        ///     Gets the All records.
        /// </summary>
        public static ReadOnlyCollection<KeyValuePair<string, string>> GetAll()
        {
            // Every call returns the same wrapper instance. Callers cannot add, remove or replace
            // entries through it. Because KeyValuePair is a struct, the entries they read are
            // copies.
            return _stateCollection;
        }

        public static bool CodeExists(string stateCode)
        {
            // The comparison is exact and case-sensitive: "CA" is found, while "ca" and " CA" are
            // not. A null or empty code returns false, because no key is null or empty. This
            // checks codes only; a full name such as "TEXAS" is not a key and gives false. The
            // scan walks the list in order and stops at the first match.
            return _stateList.Exists(x => x.Key == stateCode);

        }
    }
}
