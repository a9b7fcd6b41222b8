using System;
using System.Windows;

using System.Windows.Media;
using Valvovo.Net.Localization;
using System.Runtime;

namespace Valvovo.ReplicationCore.Models
{
    /// <summary>
    /// JobSummary
    /// </summary>
    public class JobsSummaryModel
    {

        /// <summary>
        /// Job ID
        /// </summary>
        public Guid JobId { get; set; }

        /// <summary>
        /// Artical Name
        /// </summary>
        public string ArticalName { get; set; }

        /// <summary>
        /// خاصیت دیتابیس را برمی گرداند یا آن را برابر مقدار جدید قرار می دهد
        /// </summary>
        public string DataBase { get; set; }

        /// <summary>
        /// Server Name
        /// </summary>
        public string ServerName { get; set; }

        /// <summary>
        /// سطوح لاگ بندی
        /// </summary>
        public int Level { get; set; }

        /// <summary>
        /// وضعیت
        /// </summary>
        public string State { get; set; }

        /// <summary>
        /// پیام خطا
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// تاریخ اجرا
        /// </summary>
        public string Date { get; set; }

        public string ParentArtical { get; set; }
        public string Artical { get; set; }

        /// <summary>
        /// Computed on every read rather than stored, so it always follows the current Level. Only
        /// Level equal to JobLevel.Publisher gets MessageHS.png. Every other value, including ones
        /// outside the JobLevel enum, gets WarningHS.png. The class raises no change notification,
        /// so a binding is not told when Level changes.
        /// </summary>
        public ImageSource Image => Localizer.GetImageSource(Level == (int)JobLevel.Publisher ? "MessageHS.png" : "WarningHS.png");


        /// <summary>
        /// Duration Time
        /// </summary>
        public string Duration { get; set; }

        /// <summary>
        /// Next Run DateTime
        /// </summary>
        public string NextRunDate { get; set; }

    }
}
