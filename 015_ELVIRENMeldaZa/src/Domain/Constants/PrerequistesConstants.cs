/*
 * Locates prerequisite software in two ways: fixed install folders under Program Files (x86) for
 * checking what is present, and installers, a jar and the app executables relative to the running
 * app's base directory. Each property recomputes its path on every read. EnsureTpsJarExists uses
 * TpsToCsvJarPath as its source copy.
 */
using System;
using System.IO;

namespace ELVIREN.MeldaZa.Domain.Constants
{
    public static class PrerequistesConstants
    {
        /// <summary>
        /// Points at one specific jre1.8.0_181 folder, so a Java install in any other folder is not
        /// found at this path.
        /// </summary>
        public static string JavaPath =>
            Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86)
                 , "Java", "jre1.8.0_181", "bin", "java.exe");

        public static string VisualFoxPath =>
            Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86),
                "Microsoft Visual FoxPro OLE DB Provider");

        public static string AccessDatabasePath =>
            Path.Combine(
                  Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86),
                  "Microsoft Office", "Office12");

        public static string JavaInstallerPath =>
            Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Softwares", "JavaSetup8u181.exe");

        public static string VisualFoxInstallerPath =>
            Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "YesSoftwareMSI", "VFPOLEDBSetup.msi");

        public static string AccessDatabaseInstallerPath =>
            Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Softwares", "AccessDatabaseEngine.exe");

        public static string TpsToCsvJarPath =>
            Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Softwares", "tps-to-csv.jar");

        public static string MainApp =>
            Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ELVIREN.MeldaZa.WinForm.exe");

        public static string UpdaterApp =>
            Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MeldaZa_updater.exe");

        public static string UpdaterAppBat =>
            Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MeldaZa_updater.bat");

        /// <summary>
        /// Does nothing if the target already exists or the bundled jar is missing. Otherwise it
        /// copies without overwrite, so a target created between the check and the copy makes
        /// File.Copy throw IOException.
        /// </summary>
        public static void EnsureTpsJarExists(string path)
        {
            if (File.Exists(path))
                return;

            if (File.Exists(TpsToCsvJarPath))
            {
                File.Copy(TpsToCsvJarPath, path);
            }
        }
    }
}
