/*
 * Checks the string-matching extensions and the auto-complete rule of the RSP scrape screen
 * against hand-built values. The theories call the extensions directly with pairs and their
 * expected result. MatchRow builds a one-row table of paired portal (RSP) and shop (SMS) columns,
 * and the fact changes one field per case. The fact also changes the shared settings singleton, so
 * it saves both values first and puts them back in finally.
 */
using System;
using System.Data;
using AlriVan.Extensions;
using ELVIREN.MeldaZa.Core;
using Xunit;

namespace ELVIREN.MeldaZa.WinForm.Screens.Tests
{
    [Collection("Screens")]
    public class MatchRulesTests
    {
        [Theory]
        [InlineData("Ford", "FORD", true)]
        [InlineData("", "", false)]
        [InlineData(null, "x", false)]
        [InlineData("Ford", null, false)]
        public void AreEqual_ignores_case_and_never_matches_a_blank_first_value(string a, string b, bool expected)
        {
            Assert.Equal(expected, a.AreEqual(b));
        }

        [Theory]
        [InlineData("Civic", "Civic Hybrid", true)]
        [InlineData("Civic Hybrid", "civic", true)]
        [InlineData("Accord", "Civic", false)]
        [InlineData("", "Civic", false)]
        public void AreLike_is_a_prefix_match_either_way(string a, string b, bool expected)
        {
            Assert.Equal(expected, a.AreLike(b));
        }

        /// <summary>
        /// The hyphen in the first row and the apostrophe in the third separate words, and case is
        /// ignored. The expected false in the second row shows that a shared "and" alone is not
        /// enough to match.
        /// </summary>
        [Theory]
        [InlineData("Mary-Ann", "Ann Smith", true)]
        [InlineData("John and Mary", "Bob and Sue", false)]
        [InlineData("O'Neil", "neil", true)]
        [InlineData("", "", false)]
        public void Name_comparisons_match_on_a_shared_word(string a, string b, bool expected)
        {
            Assert.Equal(expected, a.AreFirstNameEqual(b));
            Assert.Equal(expected, a.AreLastNameEqual(b));
            Assert.Equal(expected, a.ArePartialFieldEqual(b, "FirstName"));
        }

        /// <summary>
        /// Baseline pair: names match, year matches, make differs only in case, and the shop model
        /// only starts with the portal one. Both RO dates are ten days back in sortable format, the
        /// status is In Progress, and there is no phone, email or RO number. change runs before
        /// Rows.Add, so each case edits the row while it is still detached.
        /// </summary>
        private static DataRow MatchRow(Action<DataRow> change = null)
        {
            var table = new DataTable();
            // The lower-case smsMake column can still be read as SMSMake, because DataTable column
            // lookup falls back to a case-insensitive match.
            foreach (var c in new[] { "SMSCategory", "SMSSubCategory", "SMSRODate", "Status", "RSPRODate", "RSPRepairOrder", "SMSRONumber", "RSPPhoneNumber",
                "SMSMemberPhoneNumber", "RSPYear", "SMSYear", "RSPMake", "smsMake", "RSPModel", "SMSModel", "RSPFirstname", "SMSFirstname",
                "RSPLastname", "SMSLastname", "RSPEmail", "SMSEmail" })
                table.Columns.Add(c);
            var row = table.NewRow();
            row["SMSCategory"] = "Brakes"; row["SMSSubCategory"] = "Pads";
            row["SMSRODate"] = DateTime.Today.AddDays(-10).ToString("s"); row["RSPRODate"] = DateTime.Today.AddDays(-10).ToString("s");
            row["Status"] = "In Progress";
            row["RSPFirstname"] = "Ann"; row["SMSFirstname"] = "Ann"; row["RSPLastname"] = "Lee"; row["SMSLastname"] = "Lee";
            row["RSPYear"] = "2003"; row["SMSYear"] = "2003"; row["RSPMake"] = "Honda"; row["smsMake"] = "HONDA";
            row["RSPModel"] = "Accord"; row["SMSModel"] = "Accord EX";
            change?.Invoke(row);
            table.Rows.Add(row);
            return row;
        }

        [Fact]
        public void CanAutoCompleteRecord_follows_the_facility_level()
        {
            var settings = AlriVanSettings.Instance;
            var (facility, wait) = (settings.AutoUpdateFacility, settings.AutoUpdateAfterRODateInProgress);
            try
            {
                // A zero-day wait keeps the hold-back checked at the end out of the way. The
                // asserts before it then depend on the facility level and the field matches.
                settings.AutoUpdateAfterRODateInProgress = 0;
                settings.AutoUpdateFacility = 2;
                Assert.True(FormRSPScrapeExtensions.CanAutoCompleteRecord(MatchRow()));            // names + year/make + like model
                settings.AutoUpdateFacility = 5;
                Assert.False(FormRSPScrapeExtensions.CanAutoCompleteRecord(MatchRow()));           // needs phone or email and exact model
                // RO numbers that are equal apart from case satisfy level 5, where the baseline
                // alone does not.
                Assert.True(FormRSPScrapeExtensions.CanAutoCompleteRecord(MatchRow(r => { r["RSPRepairOrder"] = "R1"; r["SMSRONumber"] = "r1"; })));
                // The same pair fails once the subcategory is blank, so a category pair is needed
                // on top of the match.
                Assert.False(FormRSPScrapeExtensions.CanAutoCompleteRecord(MatchRow(r => { r["RSPRepairOrder"] = "R1"; r["SMSRONumber"] = "R1"; r["SMSSubCategory"] = ""; })));
                // Last-name fallback: no vehicle on the portal side, dates a day apart at most.
                Assert.True(FormRSPScrapeExtensions.CanAutoCompleteRecord(MatchRow(r => { r["RSPYear"] = ""; r["RSPMake"] = ""; r["RSPModel"] = ""; })));
                settings.AutoUpdateFacility = 1.1m;
                // Dates ten and three days back are seven days apart, and at level 1.1 that pair
                // is refused.
                Assert.False(FormRSPScrapeExtensions.CanAutoCompleteRecord(MatchRow(r => r["RSPRODate"] = DateTime.Today.AddDays(-3).ToString("s"))));
                // The waiting period after the RO date holds an in-progress order back.
                settings.AutoUpdateAfterRODateInProgress = 30;
                // The RO date is ten days back, inside the thirty-day wait, and the status is In
                // Progress, so even a matching RO number is held back.
                Assert.False(FormRSPScrapeExtensions.CanAutoCompleteRecord(MatchRow(r => { r["RSPRepairOrder"] = "R1"; r["SMSRONumber"] = "R1"; })));
            }
            finally
            {
                // Runs even when an assert throws, so later tests in the collection see the saved
                // levels.
                settings.AutoUpdateFacility = facility;
                settings.AutoUpdateAfterRODateInProgress = wait;
            }
        }
    }
}
