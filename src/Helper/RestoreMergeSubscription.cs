/*
 * Restores merge subscriptions from stored rows. AddMergeSubscription reads rows holding
 * publication, subscriber database, host, server name and schedule columns, builds a
 * SubscriberModel for each, and passes it to AddSubscriber unless the subscriber already exists or
 * fails the database version check. AddSubscriber runs the subscription command, then registers
 * the replication schedule and, for one publication, a conflict job; if either later step fails,
 * DeleteSubscriber undoes the command. Rows that are finished with are removed through
 * DeleteRepSubscriberInfo. Each method creates its own DataExecuter, so no state carries over
 * between calls.
 */
using System;
using Valvovo.ReplicationCore.Helper.SqlDataHelper;
using Microsoft.Data.SqlClient;
using Valvovo.ReplicationCore.Constants;
using Valvovo.ReplicationCore.Extension;
using Valvovo.ReplicationCore.Models;
using System.Data.SqlTypes;
using System.Runtime.CompilerServices;

namespace Valvovo.ReplicationCore.Helper
{
    public partial class RestoreMergeSubscription
    {
        /// <summary>
        /// Returns true only when the query yields a non-null reader with at least one row; a null
        /// reader or an empty result gives false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool CheckRestoreMergeSubscription()
        {
            DataExecuter executer = new DataExecuter();
            string txtQuery = XorString(22046);
            using SqlDataReader dr = executer.ExecQuery(txtQuery);

            if (dr != null && dr.HasRows)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Sends three positional parameters in the order publication, server name, database name,
        /// and returns ExecCommand's result. AddSubscriber calls this to undo a subscription when a
        /// later setup step fails.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool DeleteSubscriber(SubscriberModel subscriber, string publication)
        {
            DataExecuter executer = new DataExecuter();
            executer.AddParam(publication);
            executer.AddParam(subscriber.Server.ServerName);
            executer.AddParam(subscriber.DataBaseName);
            string txtQuery = XorString(22132);
            if (!executer.ExecCommand(txtQuery)) return false;
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool AddSubscriber(SubscriberModel subscriber, string publication)
        {
            DataExecuter executer = new DataExecuter();
            // Default tail of the command; it is replaced below for the first publication in
            // PublisherArticals.
            string txtQuery = XorString(22338);

            // For that publication, the tail becomes the separator fragment plus the stored
            // upload-type option, or the XorString(2556) fragment when the option is null.
            if (publication == Constants.Constants.PublisherArticals[0].Name)
            {
                txtQuery = XorString(14624);

                var val = ReplicationOption.GetReplicationOption(Constants.Constants.CoreTableUploadType);
                txtQuery += val == null ? XorString(2556) : val.ToString();
            }

            // The command is built by concatenation: string values go through ToSqlStr, Priority
            // is appended as it is, and the same XorString(14624) fragment separates each value.
            // SyncType chooses between two closing fragments.
            var sql = XorString(22346) + publication.ToSqlStr() + XorString(14624) + subscriber.Server.ServerName.ToSqlStr() + XorString(14624) + subscriber.DataBaseName.ToSqlStr() + XorString(14624) + Constants.Constants.Priority + XorString(14624) + subscriber.HostName.ToSqlStr() + txtQuery + XorString(11872) + (subscriber.SyncType ? XorString(2556) : XorString(2562));
            if (!executer.ExecCommand(sql)) return false;

            // The schedule connects to the publisher with the server's own credentials. SQL
            // authentication is chosen only when DbAuthen is SQLSERVER, and Windows authentication
            // in every other case.
            subscriber.Schedule.PublisherLogin = subscriber.Server.ServerLogin;
            subscriber.Schedule.PublisherPassword = subscriber.Server.ServerPassword;
            subscriber.Schedule.PublisherSecurityMode = subscriber.Server.DbAuthen == ServerModel.DbAuthenType.SQLSERVER ? SecurityMode.Sql : SecurityMode.WindowsAuthentication;
            subscriber.Schedule.Publication = publication;
            // The job itself runs under the distributor's Windows login, not the publisher login.
            DistributorModel distributor = DistributorHelper.GetDistributorServer();
            subscriber.Schedule.JobLogin = distributor.WindowsLogin;
            subscriber.Schedule.JobPassword = distributor.WindowsPassword;
            // If the schedule cannot be created, the subscription added above is removed. The
            // result of that removal is ignored and false is returned either way.
            if (!ReplicationScheduleHelper.AddReplicationScheduleSubscription(subscriber.Schedule, subscriber.Server.ServerName, subscriber.DataBaseName))
            {
                DeleteSubscriber(subscriber, publication);
                return false;
            }
            // Only this publication gets a conflict job. Its name is a prefix followed by the
            // database name, the publication and underscores, so database "Sales" gives prefix +
            // "Sales_" + publication + "_".
            if (publication == XorString(4956))
            {
                var name = XorString(13830) + subscriber.DataBaseName + "_" + XorString(4956) + "_";
                // Any job with the same name is deleted first, so that restoring the subscription
                // again does not leave two such jobs.
                ConflictsHelper.DeleteConflictJob(name);
                var guid = ConflictsHelper.AddConflictJob(subscriber.Server, subscriber.DataBaseName, publication);
                // The new job's guid is linked to the subscriber job. On failure the subscription
                // is removed, as with a schedule failure.
                if (!JobHistoryHelper.AlterSubsecriperJob(Net.App.FileInfo.DatabaseName, subscriber.DataBaseName, publication, guid))
                {
                    DeleteSubscriber(subscriber, publication);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Returns true only when no row fails. Processing continues past failures, so one bad row
        /// does not stop the others. A null reader yields true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool AddMergeSubscription()
        {
            DataExecuter executer = new DataExecuter();
            string txtQuery = XorString(22422);
            using SqlDataReader dr = executer.ExecQuery(txtQuery);
            bool res = true;
            if (dr != null)
            {
                while (dr.Read())
                {
                    string publication = dr["Publication"].ToString();
                    SubscriberModel subscr = new SubscriberModel();
                    subscr.DataBaseName = dr["SubscriberDB"].ToString();
                    // Rows with an empty subscriber database are discarded, deleted without being
                    // added.
                    if (subscr.DataBaseName != "")
                    {
                        subscr.HostName = dr["HostName"].ToString();
                        // Passing Guid.Empty makes GetServerByName match on the name alone. It
                        // returns null when no server is found.
                        subscr.Server = ServerHelper2.GetServerByName(dr["ServerName"].ToString(), Guid.Empty);
                        // Each schedule column is read as text and converted with Convert.ToInt32,
                        // so it must hold an integer string.
                        subscr.Schedule.FrequencyInterval = Convert.ToInt32(dr["FrequencyInterval"].ToString());
                        subscr.Schedule.FrequencyRecurrenceFactor = Convert.ToInt32(dr["FrequencyRecurrenceFactor"].ToString());
                        subscr.Schedule.FrequencyRelativeInterval = Convert.ToInt32(dr["FrequencyRelativeInterval"].ToString());
                        subscr.Schedule.FrequencySubday = (FrequencySubday)Convert.ToInt32(dr["FrequencySubday"].ToString());
                        subscr.Schedule.FrequencySubdayInterval = Convert.ToInt32(dr["FrequencySubdayInterval"].ToString());
                        subscr.Schedule.FrequencyType = (FrequencyType)Convert.ToInt32(dr["FrequencyType"].ToString());
                        subscr.Schedule.ActiveEndDate = Convert.ToInt32(dr["ActiveEndDate"].ToString());
                        subscr.Schedule.ActiveEndTimeOfDay = Convert.ToInt32(dr["ActiveEndTimeOfDay"].ToString());
                        subscr.Schedule.ActiveStartDate = Convert.ToInt32(dr["ActiveStartDate"].ToString());
                        subscr.Schedule.ActiveStartTimeOfDay = Convert.ToInt32(dr["ActiveStartTimeOfDay"].ToString());

                        // When the server is unknown, the row is kept, because
                        // DeleteRepSubscriberInfo is not called, and the method's result becomes
                        // false.
                        if (subscr.Server == null)
                        {
                            res = false;
                        }
                        else if (!SubscriberHelper.CheckSubscriber(publication, subscr.Server.ServerName, subscr.DataBaseName))
                        {
                            // A subscriber that does not exist yet is added only if its database
                            // passes the version check. Otherwise the row stays for a later run.
                            if (CommonMethod.CheckSubscriberDbVersion(subscr.Server, subscr.DataBaseName))
                            {

                                if (AddSubscriber(subscr, publication))
                                {
                                    // The stored row is removed only after AddSubscriber succeeds.
                                    DeleteRepSubscriberInfo((Guid)dr["RepSubscriberInfoGuid"]);
                                }
                                else
                                {
                                    res = false;
                                }
                            }
                            else
                            {
                                res = false;
                            }
                        }
                        else
                        {
                            // The subscriber already exists, so the row is removed without adding
                            // anything.
                            DeleteRepSubscriberInfo((Guid)dr["RepSubscriberInfoGuid"]);
                        }
                    }
                    else
                    {
                        DeleteRepSubscriberInfo((Guid)dr["RepSubscriberInfoGuid"]);
                    }

                }
            }
            return res;
        }

        /// <summary>
        /// Appends the guid, formatted by ToSqlStr, to the command and returns ExecCommand's
        /// result. AddMergeSubscription ignores that result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool DeleteRepSubscriberInfo(Guid RepSubscriberInfoGuid)
        {
            DataExecuter executer = new DataExecuter();
            string txtQuery = XorString(22928) + RepSubscriberInfoGuid.ToSqlStr();
            return executer.ExecCommand(txtQuery);
        }

    }
}
