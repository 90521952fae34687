/*
 * Produces a plain-text report in headed sections separated by blank lines. It covers the running
 * process, the assembly that called GetStatistics, processor times and memory figures in bytes.
 * All process values come from one Process object obtained at the start, and nothing is kept
 * between calls.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Text;

namespace FENSALIX.Framework
{
    public static class ProcessInfo
    {
        public static string GetStatistics()
        {
            Process currentProcess = Process.GetCurrentProcess();

            // 1024 is only the initial capacity; the builder grows as the report needs.
            StringBuilder builder = new StringBuilder(1024);

            builder.AppendLine("PROCESS INFO");
            builder.AppendLine("-------------------");
            builder.AppendFormat("Process ID: {0}", currentProcess.Id).AppendLine();
            builder.AppendFormat("Process name: {0}", currentProcess.ProcessName).AppendLine();
            // Uses the cached EnvironmentUtility label, so this shows at most 20 characters and
            // includes the user name.
            builder.AppendFormat("Machine name: {0}", EnvironmentUtility.MachineName).AppendLine();
            builder.AppendFormat("Startup Arguments: {0}", currentProcess.StartInfo.Arguments).AppendLine();
            builder.AppendFormat("Start time: {0}", currentProcess.StartTime).AppendLine();
            builder.AppendLine();

            // GetCallingAssembly returns the assembly whose method called GetStatistics, not this
            // framework's assembly, so this section describes the caller.
            Assembly currentAssembly = Assembly.GetCallingAssembly();

            builder.AppendLine("ASSEMBLY INFO");
            builder.AppendLine("-------------------");
            builder.AppendFormat("Name: {0}", currentAssembly.GetName().Name).AppendLine();
            builder.AppendFormat("Version: {0}", currentAssembly.GetName().Version).AppendLine();
            builder.AppendFormat("internal key token: {0}", currentAssembly.GetName().GetPublicKeyToken()).AppendLine();
            builder.AppendFormat("Culture: {0}", currentAssembly.GetName().CultureInfo.DisplayName).AppendLine();
            builder.AppendFormat("File: {0}", currentAssembly.Location).AppendLine();
            builder.AppendLine();

            builder.AppendLine("PROCESSOR INFO");
            builder.AppendLine("-------------------");
            // ProcessorAffinity is an IntPtr bit mask printed as a decimal number; 15 means the
            // first four processors.
            builder.AppendFormat("Processor affinity: {0}", currentProcess.ProcessorAffinity).AppendLine();
            builder.AppendFormat("Priority boost enabled: {0}", currentProcess.PriorityBoostEnabled).AppendLine();
            builder.AppendFormat("Priveledged processor time: {0}", currentProcess.PrivilegedProcessorTime).AppendLine();
            builder.AppendFormat("Total processor time: {0}", currentProcess.TotalProcessorTime).AppendLine();
            builder.AppendFormat("User processor time: {0}", currentProcess.UserProcessorTime).AppendLine();
            builder.AppendLine();

            builder.AppendLine("MEMORY USAGE");
            builder.AppendLine("-------------------");
            // The custom format groups digits in thousands using the current culture's separator
            // and always prints at least one digit: 52428800 becomes "52,428,800" and 0 becomes
            // "0".
            builder.AppendFormat("Peak working set: {0}", currentProcess.PeakWorkingSet64.ToString("###,###,###,###,##0")).AppendLine();
            // MinWorkingSet and MaxWorkingSet are IntPtr values, so they are converted with
            // ToInt64 before the same number format is applied.
            builder.AppendFormat("Min working set: {0}", currentProcess.MinWorkingSet.ToInt64().ToString("###,###,###,###,##0")).AppendLine();
            builder.AppendFormat("Current working set: {0}", currentProcess.WorkingSet64.ToString("###,###,###,###,##0")).AppendLine();
            builder.AppendFormat("Max working set: {0}", currentProcess.MaxWorkingSet.ToInt64().ToString("###,###,###,###,##0")).AppendLine();
            builder.AppendLine();
            builder.AppendFormat("Peak virtual memory size: {0}", currentProcess.PeakVirtualMemorySize64.ToString("###,###,###,###,##0")).AppendLine();
            builder.AppendFormat("Non-paged system memory size: {0}", currentProcess.NonpagedSystemMemorySize64.ToString("###,###,###,###,##0")).AppendLine();
            builder.AppendFormat("Peak paged memory size: {0}", currentProcess.PeakPagedMemorySize64.ToString("###,###,###,###,##0")).AppendLine();
            builder.AppendFormat("Paged memory size: {0}", currentProcess.PagedMemorySize64.ToString("###,###,###,###,##0")).AppendLine();
            builder.AppendFormat("Paged system memory size: {0}", currentProcess.PagedSystemMemorySize64.ToString("###,###,###,###,##0")).AppendLine();
            return builder.ToString();
        }
    }
}
