/*
 * Overlays values from a per-machine Excel sheet onto AlriVanSettings by reflection and saves the
 * result. OverrideWithExcel finds the workbook and the sheet named after this machine.
 * OverrideValues reads the key/value rows and writes each matching writable property. Any failure
 * is logged, and the same settings object is returned, possibly partly changed.
 */
using OfficeOpenXml;
using ELVIREN.MeldaZa.Core;
using Serilog;
using System;
using System.IO;
using System.Linq;
namespace ZaldeLor.Extensions
{
    public static class AlriVanSettingsExtensions
    {
        public static ILogger Log { get; } = Serilog.Log.ForContext<AlriVanSettings>();
        /// <summary>
        /// Applies per-machine overrides from the workbook named by the machine-level
        /// AlriVanSettingsOverride variable, using the sheet named after this computer.
        /// </summary>
        public static AlriVanSettings OverrideWithExcel(this AlriVanSettings settings)
        {
            try
            {
                // An unset variable gives null, and File.Exists returns false for null, so without
                // a workbook nothing changes and nothing is saved.
                var file = Environment.GetEnvironmentVariable("AlriVanSettingsOverride", EnvironmentVariableTarget.Machine);
                if (!File.Exists(file))
                {
                    return settings;
                }
                using (var package = new ExcelPackage(new FileInfo(file)))
                {
                    var computerName = Environment.MachineName;
                    var sheet = package.Workbook.Worksheets[computerName];
                    if (sheet == null)
                    {
                        return settings;
                    }
                    Log.Debug("Overriding the settings with excel values. From: {0}, For: {1}", file, computerName);
                    using (sheet)
                    {
                        OverrideValues(settings, sheet);
                    }
                }
                // Saved whenever a matching sheet was found, even if no property actually changed.
                settings.Save();
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Failed to override from excel");
            }
            return settings;
        }
        private static void OverrideValues(AlriVanSettings settings, ExcelWorksheet sheet)
        {
            try
            {
                var properties = settings.GetType().GetProperties();
                // Row 1 is a header, and rows 2 to the last give keys in column A and values in
                // column B; with Dimension.Rows 5 that is rows 2 to 5. Keys match property names
                // ignoring case, and a duplicate or blank key throws here, so no value is applied.
                var dict = Enumerable.Range(2, sheet.Dimension.Rows - 1)
                    .ToDictionary(x => sheet.GetValue<string>(x, 1), x => sheet.GetValue(x, 2), StringComparer.OrdinalIgnoreCase);

                foreach (var property in properties)
                {
                    // Check if the property can be written
                    if (property.CanWrite && dict.TryGetValue(property.Name, out var value))
                    {
                        try
                        {
                            // Convert the value to the property type and set it
                            var convertedValue = Convert.ChangeType(value, property.PropertyType);
                            property.SetValue(settings, convertedValue);
                        }
                        catch (Exception ex)
                        {
                            Log.Debug(ex, "Failed to update settings. Key: {0}", property.Name);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Failed to overried settings");
            }
        }
    }
}
