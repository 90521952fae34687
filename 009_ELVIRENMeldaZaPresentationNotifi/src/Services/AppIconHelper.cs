/*
 * Returns a single application icon, shared by the tray icon and the alert forms. It is resolved
 * on the first call and cached for later calls. Sources are tried in order: an embedded resource,
 * favicon.ico beside the executable, the executable's associated icon, and the system information
 * icon. The last source is always available, so a non-null icon is always returned.
 */
using System;
using System.Drawing;

namespace ELVIREN.MeldaZa.Presentation.NotificationApp.Services;

public static class AppIconHelper
{
    private static Icon? _cachedIcon;
    private static readonly object _lock = new object();

    public static Icon GetAppIcon()
    {
        // The lock lets concurrent first calls resolve the icon once, and all callers then share
        // the same Icon instance.
        lock (_lock)
        {
            if (_cachedIcon != null)
                return _cachedIcon;

            // 1. Try embedded resource stream
            try
            {
                var assembly = typeof(AppIconHelper).Assembly;
                // A null stream means no resource has this name, and the next source is tried.
                using var stream = assembly.GetManifestResourceStream("ELVIREN.MeldaZa.Presentation.NotificationApp.favicon.ico");
                if (stream != null)
                {
                    _cachedIcon = new Icon(stream);
                    return _cachedIcon;
                }
            }
            catch { }

            // 2. Try loading from local file in base directory
            try
            {
                var filePath = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "favicon.ico");
                if (System.IO.File.Exists(filePath))
                {
                    _cachedIcon = new Icon(filePath);
                    return _cachedIcon;
                }
            }
            catch { }

            // 3. Fallback to executable association icon
            try
            {
                // In every step, an exception is swallowed and the next source is tried.
                var extractedIcon = Icon.ExtractAssociatedIcon(System.Windows.Forms.Application.ExecutablePath);
                if (extractedIcon != null)
                {
                    _cachedIcon = extractedIcon;
                    return _cachedIcon;
                }
            }
            catch { }

            // 4. Fallback to standard system icon
            _cachedIcon = SystemIcons.Information;
            return _cachedIcon;
        }
    }
}
