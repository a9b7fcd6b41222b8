/*
 * Carries one entry of a replication job's history. Every field, including the times, the duration
 * and the command counts, is a string, so the code that fills it decides the text format.
 */
using Valvovo.ReplicationCore.BaseTypes;

namespace Valvovo.ReplicationCore.Models
{
    public class JobHistoryModel : ModelBaseNotifier
    {
        public string State
        {
            get { return GetProperty(() => State); }
            set { SetProperty(() => State, value); }
        }
        public string StartTime
        {
            get { return GetProperty(() => StartTime); }
            set { SetProperty(() => StartTime, value); }
        }
        public string EndTime
        {
            get { return GetProperty(() => EndTime); }
            set { SetProperty(() => EndTime, value); }
        }
        /// <summary>
        /// Duration is stored on its own, and nothing here derives it from StartTime and EndTime or
        /// checks it against them.
        /// </summary>
        public string Duration
        {
            get { return GetProperty(() => Duration); }
            set { SetProperty(() => Duration, value); }
        }
        /// <summary>
        /// The command counts are text, so comparing or summing them needs parsing first.
        /// </summary>
        public string UploadedCommands
        {
            get { return GetProperty(() => UploadedCommands); }
            set { SetProperty(() => UploadedCommands, value); }
        }
        public string DownloadedCommands
        {
            get { return GetProperty(() => DownloadedCommands); }
            set { SetProperty(() => DownloadedCommands, value); }
        }
        public string LastMessage
        {
            get { return GetProperty(() => LastMessage); }
            set { SetProperty(() => LastMessage, value); }
        }

    }
}
