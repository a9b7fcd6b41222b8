using Valvovo.ReplicationCore.BaseTypes;


namespace Valvovo.ReplicationCore.Models
{
    /// <summary>
    /// Holds one SQL Server Agent schedule plus the logins for a publication. The constructor's
    /// defaults mean daily, once a day, over the whole day.
    /// </summary>
    public class ReplicationScheduleModel : ModelBaseNotifier
    {
        public string Publication
        {
            get { return GetProperty(() => Publication); }
            set { SetProperty(() => Publication, value); }
        }


        // The frequency type of the SQL Server Agent schedule.
        public FrequencyType FrequencyType
        {
            get { return GetProperty(() => FrequencyType); }
            set { SetProperty(() => FrequencyType, value); }
        }

        // The factor applied to the frequency type (freq_type) of the SQL Server Agent schedule. 
        // This column applies only to schedules whose freq_type value is 4, 8, 16, or 32.
        public int FrequencyInterval
        {
            get { return GetProperty(() => FrequencyInterval); }
            set { SetProperty(() => FrequencyInterval, value); }
        }

        // The units for the freq_subday_interval of the SQL Server Agent schedule. 
        public FrequencySubday FrequencySubday
        {
            get { return GetProperty(() => FrequencySubday); }
            set { SetProperty(() => FrequencySubday, value); }
        }

        // The number of freq_subday_type periods to occur between each execution of the SQL Server Agent job.
        public int FrequencySubdayInterval
        {
            get { return GetProperty(() => FrequencySubdayInterval); }
            set { SetProperty(() => FrequencySubdayInterval, value); }
        }

        // The occurrence of freq_interval in each month, if freq_interval is 32 (monthlyrelative). This column is not populated for schedules that specify daily or weekly frequency.
        public int FrequencyRelativeInterval
        {
            get { return GetProperty(() => FrequencyRelativeInterval); }
            set { SetProperty(() => FrequencyRelativeInterval, value); }
        }
        // The metrics of the frequency type being used in the SQL Server Agent schedule.
        public int FrequencyRecurrenceFactor
        {
            get { return GetProperty(() => FrequencyRecurrenceFactor); }
            set { SetProperty(() => FrequencyRecurrenceFactor, value); }
        }

        // The date of the SQL Server Agent schedule. YYYYMMDD
        public int ActiveStartDate
        {
            get { return GetProperty(() => ActiveStartDate); }
            set { SetProperty(() => ActiveStartDate, value); }
        }

        // The date of the SQL Server Agent schedule. YYYYMMDD
        public int ActiveEndDate
        {
            get { return GetProperty(() => ActiveEndDate); }
            set { SetProperty(() => ActiveEndDate, value); }
        }


        // The time of day of the SQL Server Agent schedule. HHMMSS
        public int ActiveStartTimeOfDay
        {
            get { return GetProperty(() => ActiveStartTimeOfDay); }
            set { SetProperty(() => ActiveStartTimeOfDay, value); }
        }

        // The time of day of the SQL Server Agent schedule. HHMMSS
        public int ActiveEndTimeOfDay
        {
            get { return GetProperty(() => ActiveEndTimeOfDay); }
            set { SetProperty(() => ActiveEndTimeOfDay, value); }
        }


        public string SnapShotJobName
        {
            get { return GetProperty(() => SnapShotJobName); }
            set { SetProperty(() => SnapShotJobName, value); }
        }

        public SecurityMode PublisherSecurityMode
        {
            get { return GetProperty(() => PublisherSecurityMode); }
            set { SetProperty(() => PublisherSecurityMode, value); }
        }

        public string PublisherLogin
        {
            get { return GetProperty(() => PublisherLogin); }
            set { SetProperty(() => PublisherLogin, value); }
        }

        public string PublisherPassword
        {
            get { return GetProperty(() => PublisherPassword); }
            set { SetProperty(() => PublisherPassword, value); }
        }

        public string JobLogin
        {
            get { return GetProperty(() => JobLogin); }
            set { SetProperty(() => JobLogin, value); }
        }

        public string JobPassword
        {
            get { return GetProperty(() => JobPassword); }
            set { SetProperty(() => JobPassword, value); }
        }

        public string Publisher
        {
            get { return GetProperty(() => Publisher); }
            set { SetProperty(() => Publisher, value); }
        }
       

        
        public ReplicationScheduleModel()
        {
            Publication = string.Empty;

            FrequencyType = FrequencyType.Daily;

            // With Daily this means every day. If FrequencyType becomes Weekly, the same 1 reads
            // as the Sunday bit of FrequencyIntervalEnum.
            FrequencyInterval = 1;

            // Once runs a single time at ActiveStartTimeOfDay. FrequencySubdayInterval has no
            // effect until the unit becomes Second, Minute or Hour.
            FrequencySubday = FrequencySubday.Once;

            // Counts FrequencySubday units, so 5 with Minute would mean every five minutes.
            FrequencySubdayInterval = 5;

            FrequencyRelativeInterval = 1;

            // Means every one week or month when FrequencyType is Weekly or Monthly. Daily does
            // not read it.
            FrequencyRecurrenceFactor = 1;

            ActiveStartDate = 0;

            ActiveEndDate = Constants.Constants.SqlNoDate;

            // Times are HHMMSS integers. 0 is 00:00:00, 235959 below is 23:59:59, and 13:30:00
            // would be 133000.
            ActiveStartTimeOfDay = 0;

            ActiveEndTimeOfDay = 235959;

            SnapShotJobName = string.Empty;
            PublisherSecurityMode = SecurityMode.WindowsAuthentication;
            PublisherLogin = string.Empty;
            PublisherPassword = string.Empty;
            JobLogin = string.Empty;
            JobPassword = string.Empty;
            Publisher = string.Empty;
        }
    }
}
