/*
 * Keeps the vehicle year, make, model and submodel lookup tables in a static in-memory dictionary,
 * filled on first request from Common and saved as JSON under the common application data folder.
 * LoadCache replaces the whole dictionary from disk, so it belongs before any lookup, because
 * entries fetched earlier would be dropped. Each getter returns the cached table if its key is
 * present. Otherwise it fetches the table, stores it and marks the cache dirty. SaveCache writes
 * the file only when that dirty flag is set.
 */
using AlriVan.Properties;
using Newtonsoft.Json;
using Serilog;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace AlriVan.Extensions;
public static class CommonExtensions
{
    /// <summary>
    /// Set by any getter that adds an entry. It is cleared only after a successful write, so a
    /// failed save is tried again on the next SaveCache call.
    /// </summary>
    private static bool _cacheUpdated = false;

    private static Dictionary<string, DataTable> _commonDict { get; set; } = new Dictionary<string, DataTable>();
    public static void LoadCache(this Common a)
    {
        var cachePath = GetCachePath();
        if (File.Exists(cachePath))
        {
            try
            {
                var creationTime = File.GetCreationTime(cachePath);
                // Age is measured from the file's creation time. A file created 8 days ago gives
                // TotalDays 8 > 7, so it is deleted without loading and every table is fetched
                // again. At exactly 7.0 days it is still loaded.
                if ((DateTime.Now - creationTime).TotalDays > 7)
                {
                    File.Delete(cachePath);
                    return;
                }
                _commonDict = JsonConvert.DeserializeObject<Dictionary<string, DataTable>>(File.ReadAllText(cachePath));
            }
            catch (Exception ex)
            {
                Log.Warning(ex, "Failed to load cache. Cache will be empty");
                _commonDict = new Dictionary<string, DataTable>();
            }
        }
    }
    public static void SaveCache(this Common a)
    {
        if (!_cacheUpdated)
        {
            return;
        }
        var cachePath = GetCachePath();
        try
        {
            var cacheJson = JsonConvert.SerializeObject(_commonDict);
            // The AlriVan folder under common application data may not exist before the first
            // save.
            Directory.CreateDirectory(Path.GetDirectoryName(cachePath));
            File.WriteAllText(cachePath, cacheJson);
            _cacheUpdated = false;
        }
        catch (Exception ex)
        {
            Log.Warning(ex, "Failed to save cache");
        }
    }
    private static string GetCachePath()
    {
        return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "AlriVan", "cache.dat");
    }
    public static DataTable GetCachedYears(this Common common)
    {
        if (_commonDict.ContainsKey("year-data"))
        {
            Log.Debug("Using cached year value");
            return _commonDict["year-data"];
        }

        var model = common.GetYears();
        _commonDict.Add("year-data", model);
        _cacheUpdated = true;

        return model;
    }

    public static DataTable GetCachedMakes(this Common common)
    {
        if (_commonDict.ContainsKey("make-data"))
        {
            Log.Debug("Using cached make value");
            return _commonDict["make-data"];
        }

        // Fetched with fixed arguments and stored under one key, so callers get the same table no
        // matter which year, make or model they are working with.
        var model = common.GetMakeNameByYearId(0);
        _commonDict.Add("make-data", model);
        _cacheUpdated = true;

        return model;
    }

    public static DataTable GetCachedModels(this Common common)
    {
        if (_commonDict.ContainsKey("model-data"))
        {
            Log.Debug("Using cached model value");
            return _commonDict["model-data"];
        }

        var model = common.GetModelNameByMakeName(0, null);
        _commonDict.Add("model-data", model);
        _cacheUpdated = true;

        return model;
    }

    public static DataTable GetCachedSubModels(this Common common)
    {
        if (_commonDict.ContainsKey("submodel-data"))
        {
            Log.Debug("Using cached submodel value");
            return _commonDict["submodel-data"];
        }

        var model = common.GetSubModelNameByParents(0, null, null);
        _commonDict.Add("submodel-data", model);
        _cacheUpdated = true;

        return model;
    }

}
