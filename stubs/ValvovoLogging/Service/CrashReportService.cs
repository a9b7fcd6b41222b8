// Stand-in for the ValvovoLogging crash reporting library (ValvovoLogging.Service): the real library and its crash server
// are not available here. Only the members this module calls.
using System;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using ValvovoLogging.Model;

namespace ValvovoLogging.Service
{
    /// <summary>
    /// Sends crash reports. The crash server is not here, so a report is kept as a text file in
    /// LocalApplicationData/Valvovo/CrashReports (the temp folder when there is no such folder).
    /// </summary>
    public class CrashReportService
    {
        /// <summary>
        /// Keeps the report, with the comment (if any) after it; true once it is written, false when it could not be.
        /// </summary>
        public async Task<bool> UploadCrash(CrashLog log, string comment)
        {
            if (log == null)
            {
                throw new ArgumentNullException(nameof(log));
            }
            string text = log.Report;
            if (!string.IsNullOrWhiteSpace(comment))
            {
                text += Environment.NewLine + "Comment: " + comment + Environment.NewLine;
            }
            try
            {
                string folder = ReportFolder();
                Directory.CreateDirectory(folder);
                string fileName = string.Format(
                    CultureInfo.InvariantCulture,
                    "{0}-{1:yyyyMMdd-HHmmss-fff}-{2}.log",
                    SafeFileName(log.ModuleName),
                    log.CreatedUtc,
                    Guid.NewGuid().ToString("N").Substring(0, 8));
                await File.WriteAllTextAsync(Path.Combine(folder, fileName), text, new UTF8Encoding(false)).ConfigureAwait(false);
                return true;
            }
            catch (IOException)
            {
                return false;
            }
            catch (UnauthorizedAccessException)
            {
                return false;
            }
        }

        private static string ReportFolder()
        {
            string folder = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            if (string.IsNullOrEmpty(folder))
            {
                folder = Path.GetTempPath();
            }
            return Path.Combine(folder, "Valvovo", "CrashReports");
        }

        private static string SafeFileName(string name)
        {
            StringBuilder safe = new StringBuilder(name.Length);
            foreach (char c in name)
            {
                safe.Append(Array.IndexOf(Path.GetInvalidFileNameChars(), c) >= 0 ? '_' : c);
            }
            return safe.ToString();
        }
    }
}
