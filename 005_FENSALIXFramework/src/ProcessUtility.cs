/*
 * Starts an external program with optional arguments, waits up to a set time for it to exit, and
 * returns the Process. RunProgramParameters carries the settings. RunProgram validates them,
 * launches the program without the shell, and wraps any launch or wait failure in
 * FENSALIXException.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace FENSALIX.Framework
{
    public static class ProcessUtility
    {
        /// <summary>
        /// The shorter constructors default Arguments to an empty string and WaitTime to
        /// int.MaxValue milliseconds, roughly 24.8 days.
        /// </summary>
        public class RunProgramParameters
        {
            public string ProgramToExecute { get; set; }
            public string Arguments { get; set; }
            public int WaitTime { get; set; }

            public RunProgramParameters(string programToExecute)
            {
                this.ProgramToExecute = programToExecute;
                this.Arguments = string.Empty;
                this.WaitTime = int.MaxValue;
            }
            public RunProgramParameters(string programToExecute, string arguments)
            {
                this.ProgramToExecute = programToExecute;
                this.Arguments = arguments;
                this.WaitTime = int.MaxValue;
            }
            public RunProgramParameters(string programToExecute, string arguments, int waitTime)
            {
                this.ProgramToExecute = programToExecute;
                this.Arguments = arguments;
                this.WaitTime = waitTime;
            }
        }

        public static Process RunProgram(RunProgramParameters runProgramParameters)
        {
            // These checks run before the try, so their failures reach the caller unwrapped rather
            // than as FENSALIXException.
            Asserter.AssertIsNotNull("RunProgramParameters", runProgramParameters);
            Asserter.AssertIsNotNullOrEmptyString("RunProgramParameters.ProgramToExecute", runProgramParameters.ProgramToExecute);

            Process result = null;
            try
            {
                ProcessStartInfo processStartInfo = new ProcessStartInfo(runProgramParameters.ProgramToExecute, runProgramParameters.Arguments);
                // The working directory is the folder of the program path. For a bare name like
                // "tool.exe" this is an empty string, and the current directory is then used.
                processStartInfo.WorkingDirectory = Path.GetDirectoryName(runProgramParameters.ProgramToExecute);
                // With UseShellExecute false the file is started directly, so it must be an
                // executable rather than a document opened through a file association.
                processStartInfo.UseShellExecute = false;

                result = Process.Start(processStartInfo);
                if (result != null)
                {
                    // WaitForExit returns once the timeout passes even if the program is still
                    // running. The Process is returned either way, and the caller can check
                    // HasExited.
                    result.WaitForExit(runProgramParameters.WaitTime);
                }
                return result;
            }
            catch (Exception ex)
            {
                throw new FENSALIXException(string.Format("Exception caught starting process:  {0} {1}", runProgramParameters.ProgramToExecute, runProgramParameters.Arguments), ex);
            }
        }
    }
}
