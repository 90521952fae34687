/*
 * Saves review settings for an account, reads them back through ReadFromFile and checks the page
 * size, then puts the settings file back as it was: rewritten from the text kept at the start, or
 * deleted if there was none.
 */
using System.IO;
using ELVIREN.MeldaZa.Core;
using Xunit;

namespace ELVIREN.MeldaZa.Tests
{
    public class ReviewSettingsTests
    {
        [Fact]
        public void ReviewSettings_ReadFromFile_GivesTheReviewSettingsSaved()
        {
            var saved = File.Exists(AlriVanReviewSettings.SettingsPath) ? File.ReadAllText(AlriVanReviewSettings.SettingsPath) : null;
            try
            {
                new AlriVanReviewSettings { AccountID = "1001", PageSize = "20" }.Save();

                object read = AlriVanReviewSettings.ReadFromFile();

                Assert.Equal("20", Assert.IsType<AlriVanReviewSettings>(read).PageSize);
            }
            finally
            {
                if (saved == null) File.Delete(AlriVanReviewSettings.SettingsPath); else File.WriteAllText(AlriVanReviewSettings.SettingsPath, saved);
            }
        }
    }
}
