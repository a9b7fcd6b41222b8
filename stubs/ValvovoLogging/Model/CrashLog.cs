// Stand-in for the ValvovoLogging crash reporting library (ValvovoLogging.Model): the real library is not available here. Only the members this module calls.
using System;
using System.Diagnostics;
using System.Globalization;
using System.Reflection;
using System.Text;

namespace ValvovoLogging.Model
{
    /// <summary>
    /// A crash report: the exception and what was running when it happened, taken down when the report is made.
    /// </summary>
    public class CrashLog
    {
        private readonly string report;

        /// <param name="exception">The exception that was not handled.</param>
        /// <param name="assembly">The assembly of the module that reports.</param>
        /// <param name="process">The process it ran in.</param>
        /// <param name="moduleName">The name of the module or feature that reports.</param>
        /// <param name="instance">What identifies the host installation (may be null).</param>
        public CrashLog(Exception exception, Assembly assembly, Process process, string moduleName, object instance)
        {
            CreatedUtc = DateTime.UtcNow;
            ModuleName = string.IsNullOrWhiteSpace(moduleName) ? "Unknown" : moduleName;

            StringBuilder text = new StringBuilder();
            text.AppendLine("Time (UTC): " + CreatedUtc.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture));
            text.AppendLine("Module: " + ModuleName);
            text.AppendLine("Instance: " + (instance == null ? "(none)" : instance.ToString()));
            text.AppendLine("Assembly: " + (assembly == null ? "(none)" : assembly.FullName));
            text.AppendLine("Process: " + DescribeProcess(process));
            text.AppendLine();
            text.AppendLine(exception == null ? "(no exception)" : exception.ToString());
            report = text.ToString();
        }

        internal DateTime CreatedUtc { get; }

        internal string ModuleName { get; }

        internal string Report
        {
            get { return report; }
        }

        private static string DescribeProcess(Process process)
        {
            if (process == null)
            {
                return "(none)";
            }
            try
            {
                return process.ProcessName + " (id " + process.Id.ToString(CultureInfo.InvariantCulture) + ")";
            }
            catch (InvalidOperationException)
            {
                return "(exited)";
            }
        }
    }
}
