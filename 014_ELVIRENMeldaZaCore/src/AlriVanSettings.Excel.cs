using System;
using System.IO;
using System.Linq;
using OfficeOpenXml;
using Serilog;

namespace ELVIREN.MeldaZa.Core
{
    public partial class AlriVanSettings
    {
        /// <summary>
        /// Applies per-machine overrides from the workbook named by the machine-level
        /// AlriVanSettingsOverride variable, using the sheet named after this computer.
        /// </summary>
        public AlriVanSettings OverrideWithExcel()
        {
            try
            {
                var file = Environment.GetEnvironmentVariable("AlriVanSettingsOverride", EnvironmentVariableTarget.Machine);
                // File.Exists returns false for a null path, so an unset variable means no
                // overrides.
                if (!File.Exists(file))
                {
                    return this;
                }
                using (var package = new ExcelPackage(new FileInfo(file)))
                {
                    var computerName = Environment.MachineName;
                    var sheet = package.Workbook.Worksheets[computerName];
                    if (sheet == null)
                    {
                        return this;
                    }
                    Log.Debug("Overriding the settings with excel values. From: {0}, For: {1}", file, computerName);
                    using (sheet)
                    {
                        OverrideValues(sheet);
                    }
                }
                // Saved only when a matching sheet was found; the method returns earlier
                // otherwise.
                Save();
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Failed to override from excel");
            }
            return this;
        }

        /// <summary>
        /// Column A holds property names, matched case-insensitively, and column B holds values;
        /// row 1 is a header.
        /// </summary>
        private void OverrideValues(ExcelWorksheet sheet)
        {
            try
            {
                var properties = GetType().GetProperties();
                // Rows 2 to Dimension.Rows. A duplicate or empty name throws and cancels all
                // overrides.
                var dict = Enumerable.Range(2, sheet.Dimension.Rows - 1)
                    .ToDictionary(x => sheet.GetValue<string>(x, 1), x => (object)sheet.GetValue(x, 2), StringComparer.OrdinalIgnoreCase);

                foreach (var property in properties)
                {
                    if (property.CanWrite && dict.TryGetValue(property.Name, out var value))
                    {
                        try
                        {
                            property.SetValue(this, Convert.ChangeType(value, property.PropertyType));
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
                Log.Error(ex, "Failed to override settings");
            }
        }
    }
}
