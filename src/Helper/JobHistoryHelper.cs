/*
 * Reads SQL Server replication agent history and job summaries from the distribution database, and
 * starts, stops, alters and checks replication jobs through stored procedures, all via
 * DataExecuter. The history methods first find an agent name, either the subscription agent from
 * sp_MSenum_subscription or the snapshot agent from sp_MSenum_snapshotagents, and then use it as
 * the agent_id filter on the history table. Status codes in the returned rows become localized
 * text through GetJobStateStr. The methods that return IEnumerable are iterators, so no query runs
 * until the caller enumerates them.
 */
using static Valvovo.Net.App;
using Valvovo.Net.Localization;
using Valvovo.ReplicationCore.Extension;
using Valvovo.ReplicationCore.Helper.SqlDataHelper;
using Valvovo.ReplicationCore.Models;
using System;
using System.Collections.Generic;
using Microsoft.Data.SqlClient;

namespace Valvovo.ReplicationCore.Helper
{
    public class JobHistoryHelper
    {
        /// <summary>
        /// Maps a replication run status code to a localized label, for example 3 gives the
        /// JOB_CANCELED text.
        /// </summary>
        public static string GetJobStateStr(int state)
        {
            switch (state)
            {
                case 1:
                    return Localizer.GetString("JOB_SUCCEEDED", null);

                case 2:
                    return Localizer.GetString("JOB_INPROGRESS", null);

                case 3:
                    return Localizer.GetString("JOB_CANCELED", null);

                case 4:
                    return Localizer.GetString("JOB_SUSPENDED", null);

                case 5:
                    return Localizer.GetString("JOB_BROKEN", null);

                case 6:
                    return Localizer.GetString("JOB_FAILED", null);
            }
            // Any code outside 1 to 6, such as 0, gives an empty label instead of throwing.
            return string.Empty;
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted T-SQL literal, for
        /// example O'Brien becomes O''Brien; null stays null and concatenates as nothing.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Finds the name of the subscription agent for one publication and subscriber database by
        /// scanning the subscriptions listed for that publisher.
        /// </summary>
        public static string GetSubscriberAgentName(string publisherServer, string publisherDB, string publication, string subscriberDb)
        {
            var con = new DataExecuter();
            var q = @"EXEC distribution.sys.sp_MSenum_subscription @publisher = '" + EscapeSqlLiteral(publisherServer)
                    + "', @publisher_db = '" + EscapeSqlLiteral(publisherDB)
                    + "', @publication = '" + EscapeSqlLiteral(publication) + "'";
            using var res = con.ExecQuery(q);
            while (res != null && res.Read())
            {
                // The comparison is an exact, case-sensitive string match, and the first matching
                // row wins.
                if (res["subscriber_db"].ToString() == subscriberDb)
                {
                    return res["name"].ToString();
                }
            }

            // No match or no result set gives an empty name, which the history query then uses as
            // its agent_id filter.
            return "";
        }

        /// <summary>
        /// Lazy history of the subscriber's distribution agent; the agent lookup and query run only
        /// on the first MoveNext, and the reader is disposed when enumeration finishes or the
        /// enumerator is disposed.
        /// </summary>
        public static IEnumerable<JobHistoryModel> GetSubsecriperJobHistory(string publisherDb, string artcleName, string subscriberDb, int session_type, int hours)
        {
            var con = new DataExecuter();
            // Returns at most 200 rows whose time is fewer than hours hour boundaries before now,
            // for example hours = 24 keeps roughly the last day; hours of 0 or less keeps no past
            // rows.
            var q = @"SELECT TOP 200 [runstatus]
				  ,[start_time]
				  ,[time]
				  ,[duration]
				  ,[delivered_commands]
				  ,[delivery_rate]
				  ,[comments]
				  FROM distribution.dbo.MSdistribution_history
				  WHERE agent_id= '" + EscapeSqlLiteral(GetSubscriberAgentName(FileInfo.ServerName, publisherDb, artcleName, subscriberDb))
                    + "' AND DATEDIFF(hour,[time],GETDATE())<" + hours + @"AND session_type=" + session_type;
            using var res = con.ExecQuery(q);
            while (res != null && res.Read())
            {
                // int.Parse throws if runstatus is null or not numeric, which ends the enumeration
                // at that row.
                var item = new JobHistoryModel()
                {
                    State = GetJobStateStr(int.Parse(res["runstatus"].ToString())),
                    StartTime = res["start_time"].ToString(),
                    EndTime = res["time"].ToString(),
                    Duration = res["duration"].ToString(),
                    UploadedCommands = res["delivered_commands"].ToString(),
                    DownloadedCommands = res["delivery_rate"].ToString(),
                    LastMessage = res["comments"].ToString()
                };
                yield return item;
            }
        }

        /// <summary>
        /// Returns the first snapshot agent whose publication and publisher database both match
        /// exactly, or an empty string.
        /// </summary>
        public static string GetSnapshotAgentName(string publisherDB, string publication)
        {
            var con = new DataExecuter();
            var q = @"EXEC sp_MSenum_snapshotagents";
            using var res = con.ExecQuery(q);
            while (res != null && res.Read())
            {
                if (res["publication"].ToString() == publication && res["publisher_db"].ToString() == publisherDB)
                {
                    return res["name"].ToString();
                }
            }

            return "";
        }

        /// <summary>
        /// Same lazy pattern as the subscriber history, but it reads the snapshot history table and
        /// has no delivery columns, so those model fields stay unset.
        /// </summary>
        public static IEnumerable<JobHistoryModel> GetPublisherJobHistory(string publisherDb, string artcleName, int session_type, int hours)
        {
            var con = new DataExecuter();
            var q = @"SELECT TOP 200 [runstatus]
				  ,[start_time]
				  ,[time]
				  ,[duration]
				  ,[comments]
				  FROM distribution.dbo.MSsnapshot_history
				  WHERE agent_id= '" + EscapeSqlLiteral(GetSnapshotAgentName(publisherDb, artcleName))
                    + "' AND DATEDIFF(hour,[time],GETDATE())<" + hours + @"AND session_type=" + session_type;

            using var res = con.ExecQuery(q);
            if (res != null)
            {
                while (res.Read())
                {
                    var item = new JobHistoryModel()
                    {
                        State = GetJobStateStr(int.Parse(res["runstatus"].ToString())),
                        StartTime = res["start_time"].ToString(),
                        EndTime = res["time"].ToString(),
                        Duration = res["duration"].ToString(),
                        LastMessage = res["comments"].ToString()
                    };
                    yield return item;
                }
            }
        }

        /// <summary>
        /// Starts a job through sp_start_job with the publisher database and article; the call
        /// result is discarded.
        /// </summary>
        public static void RunPublisherJob(string publisherDb, string artcleName)
        {
            var con = new DataExecuter();
            var q = "sp_start_job " + publisherDb.ToSqlStr() + "," + artcleName.ToSqlStr();
            con.ExecCommand(q);
        }

        /// <summary>
        /// Adds the subscriber database as a third argument, and the defaults pass empty strings.
        /// </summary>
        public static void RunSubsecriperJob(string publisherDb, string artcleName = "", string subscriberDb = "")
        {
            var con = new DataExecuter();
            var q = "sp_start_job " + publisherDb.ToSqlStr() + "," + artcleName.ToSqlStr() + "," + subscriberDb.ToSqlStr();
            con.ExecCommand(q);
        }

        /// <summary>
        /// Starts every subscription job between the given publisher and subscriber databases in
        /// one call.
        /// </summary>
        public static void RunAllSubsecriperJob(string publisherDb, string subscriberDb)
        {
            var con = new DataExecuter();
            var q = "sp_start_all_subscription_job " + publisherDb.ToSqlStr() + "," + subscriberDb.ToSqlStr();
            con.ExecCommand(q);
        }

        public static void StopPublisherJob(string publisherDb, string artcleName)
        {
            var con = new DataExecuter();
            var q = "sp_stop_job " + publisherDb.ToSqlStr() + "," + artcleName.ToSqlStr();
            con.ExecCommand(q);
        }

        public static void StopSubsecriperJob(string publisherDb, string artcleName = "", string subscriberDb = "")
        {
            var con = new DataExecuter();
            var q = "sp_stop_job " + publisherDb.ToSqlStr() + "," + artcleName.ToSqlStr() + "," + subscriberDb.ToSqlStr();
            con.ExecCommand(q);
        }

        /// <summary>
        /// Returns the ExecCommand result; the four values are added in the order publisher,
        /// article, subscriber, job id.
        /// </summary>
        public static bool AlterSubsecriperJob(string publisherDb, string subsecriberDb, string artical, Guid jobId)
        {
            var con = new DataExecuter();
            var q = "sp_alter_subsecriper_job @var1, @var2, @var3, @var4";
            con.AddParam(publisherDb, null);
            con.AddParam(artical, null);
            con.AddParam(subsecriberDb, null);
            con.AddParam(jobId, null);
            return con.ExecCommand(q);
        }

        public static bool AlterPublisherArticalsJob(string publisherDb, string artical, string helperTable)
        {
            // A null helper table skips the database call and reports success.
            if (helperTable == null)
            {
                return true;
            }
            var con = new DataExecuter();
            var q = "sp_alter_publisher_articals_job @var1, @var2, @var3";
            con.AddParam(publisherDb, null);
            con.AddParam(artical, null);
            con.AddParam(helperTable, null);
            return con.ExecCommand(q);
        }

        /// <summary>
        /// True when sp_checkjob returns at least one row; a null result set counts as false.
        /// </summary>
        public static bool CheckJob(string artical, string publisherDb, string subsecriberDb)
        {
            var con = new DataExecuter();
            var q = "sp_checkjob @var1, @var2, @var3";
            con.AddParam(artical, null);
            con.AddParam(publisherDb, null);
            // A null subscriber is sent as an empty string.
            con.AddParam(subsecriberDb ?? string.Empty, null);
            using var res = con.ExecQuery(q);
            return res != null && res.HasRows;
        }

        /// <summary>
        /// Lazily builds one summary row per job from sp_job_summary, localizing the state text
        /// and, for publisher-level rows, the article name.
        /// </summary>
        public static IEnumerable<JobsSummaryModel> GetJobsSummary(string publisherDb)
        {
            var con = new DataExecuter();
            var q = @"exec sp_job_summary " + publisherDb.ToSqlStr();
            using var res = con.ExecQuery(q);
            if (res != null)
            {
                // Counts every row read, so for rows at levels Publisher, Subsecriber, Subsecriber
                // with article A, Artical becomes A, 1, 2 and the last two rows keep A as
                // ParentArtical.
                int i = 0;
                while (res.Read())
                {
                    // new Guid throws on a job_id that is not GUID text, and Convert.ToInt32
                    // throws on a non-numeric Level.
                    var item = new JobsSummaryModel()
                    {
                        JobId = new Guid(res["job_id"].ToString()),
                        Level = Convert.ToInt32(res["Level"].ToString()),
                        ServerName = res["Server_Name"].ToString(),
                        State = Localizer.GetString(res["Job_State"].ToString(), null),
                        DataBase = res["dbname"].ToString(),
                        Date = res["Date"].ToString(),
                        ArticalName = Convert.ToInt32(res["Level"].ToString()) == (int)JobLevel.Publisher ? Localizer.GetString(res["Artical"].ToString(), null) : string.Empty,
                        Message = res["Job_Message"].ToString(),
                        Artical = Convert.ToInt32(res["Level"].ToString()) == (int)JobLevel.Publisher ? res["Artical"].ToString() : i.ToString(),
                        ParentArtical = Convert.ToInt32(res["Level"].ToString()) == (int)JobLevel.Subsecriber ? res["Artical"].ToString() : string.Empty,
                        Duration = res["Duration"].ToString(),
                        NextRunDate = res["nextRuN"].ToString()

                    };
                    // Incremented after each row, so the index equals that row's position in the
                    // result.
                    i++;
                    yield return item;
                }
            }
        }
    }
}
