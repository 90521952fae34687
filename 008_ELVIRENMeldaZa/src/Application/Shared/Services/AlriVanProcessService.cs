/*
 * Stops every running instance of the main app, found by process name. Each one is first asked to
 * close its main window and is killed if it is still running. A failure on one process is logged,
 * and the remaining processes are still handled.
 */
using System;
using System.Diagnostics;
using System.IO;
using Serilog;
using ELVIREN.MeldaZa.Domain;
using ELVIREN.MeldaZa.Domain.Constants;

namespace ELVIREN.MeldaZa.Application.Shared.Services
{
    public static class AlriVanProcessService
    {
        public static void StopAlriVan()
        {
            // Matches every running process of the main app (MainApp without the .exe suffix) for any user.
            Process[] pname = Process.GetProcessesByName(Path.GetFileNameWithoutExtension(PrerequistesConstants.MainApp));
            foreach (var p in pname)
            {
                try
                {
                    p.CloseMainWindow();
                    // HasExited is read straight after the close request with no wait, so a
                    // process that has not finished closing by then is killed.
                    if (!p.HasExited) p.Kill();
                }
                catch (Exception ex)
                {
                    Log.Error(ex, "Failed to close AlriVan app");
                }
            }
        }
    }
}
