/*
 * Looks up, adds and removes replication subscribers together with their schedules, helper type
 * tables and conflict jobs. ExecSubscriber is the entry point: it can first prepare a new database
 * through a modal progress window, then passes the model to the snapshot or merge path according
 * to the stored replication type. The merge path walks the model's packages by index. For each
 * package it compares the checked flag with whether a subscriber row already exists, then adds the
 * subscriber, deletes it or rewrites its type table. Methods that run SQL open a new DataExecuter
 * for each statement and pass article, server and database as @var1 to @var3 in that order.
 */
using static Valvovo.Net.App;
using Valvovo.ReplicationCore.Constants;
using Valvovo.ReplicationCore.Extension;
using Valvovo.ReplicationCore.Helper.SqlDataHelper;
using Valvovo.ReplicationCore.Models;
using Valvovo.ReplicationCore.Views;
using System.Data;
using Microsoft.Data.SqlClient;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;

namespace Valvovo.ReplicationCore.Helper
{
    public class SubscriberHelper
    {
        /// <summary>
        /// Returns true when the subscriber query returns at least one row. A failed query returns
        /// false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool CheckSubscriber(string articalName = "%",string serverName = "%", string subscriberDb = "%")
        {
            var dataExecuter = new DataExecuter();

            dataExecuter.AddParam(articalName);
            dataExecuter.AddParam(serverName);
            dataExecuter.AddParam(subscriberDb);

            var sql = SqlText.GetSubscriber;

            // Disposing the reader also closes the connection that DataExecuter opened, because of
            // CloseConnection.
            using var subsecribers = dataExecuter.ExecQuery(sql);

            if ((subsecribers == null) || (!subsecribers.HasRows))
                return false;
            else
                return true;
        }

        /// <summary>
        /// Reads Host_Name from the first matching row only. It returns null when nothing matches
        /// or the query fails, and an empty string when the column is DBNull.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetSubscriberHostName(string articalName = "%", string serverName = "%", string subscriberDb = "%")
        {
            var dataExecuter = new DataExecuter();

            dataExecuter.AddParam(articalName);
            dataExecuter.AddParam(serverName);
            dataExecuter.AddParam(subscriberDb);

            var sql = SqlText.GetSubscriber;

            using var subsecribers = dataExecuter.ExecQuery(sql);

            if ((subsecribers != null) && subsecribers.HasRows)
            {
                subsecribers.Read();

                return subsecribers["Host_Name"].ToString();
            }
            else
                return null;
        }

        /// <summary>
        /// Unlike the other lookups, this method returns the reader open, and the caller owns it;
        /// closing it also closes the connection. An empty result is closed here and reported as
        /// null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static SqlDataReader GetSubscriberInfo(string articalName = "%", string serverName = "%", string subscriberDb = "%")
        {
            var dataExecuter = new DataExecuter();

            dataExecuter.AddParam(articalName);
            dataExecuter.AddParam(serverName);
            dataExecuter.AddParam(subscriberDb);

            var sql = SqlText.GetSubscriber;

            var subsecribers = dataExecuter.ExecQuery(sql);

            if ((subsecribers != null) && subsecribers.HasRows)
                return subsecribers;
            else
            {
                subsecribers?.Close();
                return null;
            }
        }

        /// <summary>
        /// Removes the subscriber for the package at index, then the helper entry keyed by the
        /// package name and the model's HostName. It returns false at the first failing step and
        /// leaves earlier steps done.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool DeleteSubscriber(SubscriberModel subscriber, int index)
        {
            var dataExecuter = new DataExecuter();

            dataExecuter.AddParam(subscriber.Packages[index].Name);
            dataExecuter.AddParam(subscriber.Server.ServerName);
            dataExecuter.AddParam(subscriber.DataBaseName);

            var sql = SqlText.DelSubscriber;

            if (!dataExecuter.ExecCommand(sql))
            {
                return false;
            }

            if (!CommonMethod.DeleteValvovoHelperSubscriber(subscriber.Packages[index].Name, subscriber.HostName))
                return false;

            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool DeleteSubscriber(string articleName, string serverName, string DataBaseName)
        {
            // The host name is read from the same three values before the delete statement runs.
            var hostName = GetSubscriberHostName(articleName, serverName, DataBaseName);

            var dataExecuter = new DataExecuter();

            dataExecuter.AddParam(articleName);
            dataExecuter.AddParam(serverName);
            dataExecuter.AddParam(DataBaseName);

            var sql = SqlText.DelSubscriber;

            if (!dataExecuter.ExecCommand(sql))
            {
                return false;
            }

            if (!CommonMethod.DeleteValvovoHelperSubscriber(articleName, hostName))
                return false;

            // Only the first publisher article has a conflict job. Its name is SYNC_CONFLICT_, the
            // database name, an underscore, CoreTable and a trailing underscore, so database Sales
            // gives SYNC_CONFLICT_Sales_<CoreTable>_.
            if (articleName == Constants.Constants.PublisherArticals[0].Name)
            {
                if (!ConflictsHelper.DeleteConflictJob("SYNC_CONFLICT_" + DataBaseName + $"_{Constants.Constants.CoreTable}_"))
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Adds one package's subscription and then its schedule, type table and optional conflict
        /// job. Once the subscriber row exists, a failure in scheduling or in the type table
        /// removes the row again through DeleteSubscriber, whose result is ignored. The result of
        /// adding the conflict job is not checked.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool AddSubscriber(SubscriberModel subscriber, int index)
        {
            var dataExecuter = new DataExecuter();

            var sql = string.Empty;

            // For the first publisher article, the extra AddCoreSubscriber text ends with the
            // stored upload type option, or 0 when none is stored.
            if (subscriber.Packages[index].Name == Constants.Constants.PublisherArticals[0].Name)
            {
                sql = SqlText.AddCoreSubscriber;
                var articleResolver = ReplicationOption.GetReplicationOption(Constants.Constants.CoreTableUploadType);
                sql += articleResolver == null ? "0" : articleResolver.ToString();
            }

            // A same-node package stores the SameNode constant instead of the model's host name.
            var hostName = subscriber.Packages[index].IsSameNode ? Constants.Constants.SameNode : subscriber.HostName;
            // Values are inlined as quoted literals through ToSqlStr instead of AddParam. The
            // attachment option is 0 when SyncType is true and 1 otherwise.
            var sqlStr = SqlText.AddSubscriber + subscriber.Packages[index].Name.ToSqlStr() + ", " + subscriber.Server.ServerName.ToSqlStr() + ", "
                                    + subscriber.DataBaseName.ToSqlStr() + ", " + subscriber.Packages[index].Priority.ToString() + ", " + hostName.ToSqlStr() +
                                    sql + @", @attachment_option = " + (subscriber.SyncType ? "0" : "1");

            if (!dataExecuter.ExecCommand(sqlStr))
            {
                return false;
            }

            // The schedule connects to the publisher with the subscriber server's credentials, and
            // any authentication other than SQLSERVER maps to Windows.
            subscriber.Schedule.PublisherLogin = subscriber.Server.ServerLogin;
            subscriber.Schedule.PublisherPassword = subscriber.Server.ServerPassword;
            subscriber.Schedule.PublisherSecurityMode = subscriber.Server.DbAuthen == ServerModel.DbAuthenType.SQLSERVER ? SecurityMode.SQLAuthentication : SecurityMode.WindowsAuthentication;
            subscriber.Schedule.Publication = subscriber.Packages[index].Name;

            var distributorServer = DistributorHelper.GetDistributorServer();

            // Jobs run under the distributor's Windows account.
            subscriber.Schedule.JobLogin = distributorServer.WindowsLogin;
            subscriber.Schedule.JobPassword = distributorServer.WindowsPassword;

            if (!ReplicationScheduleHelper.AddReplicationScheduleSubscription(subscriber.Schedule, subscriber.Server.ServerName, subscriber.DataBaseName))
            {
                DeleteSubscriber(subscriber, index);
                return false;
            }

            if (!subscriber.Packages[index].IsSameNode)
            {
                // Only checked types are written to the helper table, and only for packages on
                // another node.
                var typesId = subscriber.Packages[index].Types.Where(t => t.Checked == true).Select(t => t.TypeId).ToList();

                if (!CommonMethod.SaveValvovoHelperTypeTable(subscriber.Packages[index].HelperTable, subscriber.HostName, typesId))
                {
                    DeleteSubscriber(subscriber, index);
                    return false;
                }
            }

            if (subscriber.Packages[index].AddjobConflict)
            {
                ConflictsHelper.AddConflictJob(subscriber.Server, subscriber.DataBaseName, subscriber.Packages[index].Name);
            }

            return true;
        }

        /// <summary>
        /// ShowDialog blocks until the progress window closes, so the extended property is set only
        /// after that.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool ExecSubscriber(Window window, SubscriberModel subscriber)
        {
            if (subscriber.IsNewDatabase)
            {
                var storeFile = new ValvovoStoreFile();
                storeFile.SdfPath = DistributorHelper.GetWorkingDirectory();
                storeFile.DataBaseName = subscriber.DataBaseName;
                storeFile.ServerName = subscriber.Server.ServerName;

                var progress = new WorkerProgress(storeFile);
                progress.Owner = window;
                progress.ShowDialog();

                ExtendedPropertiesHelper.SetValvovoDbExtendedPropertie(subscriber.Server, subscriber.DataBaseName, subscriber.FileName);
            }

            // Snapshot replication takes the snapshot path, and every other type, including Types,
            // takes the merge path.
            if (CommonMethod.GetReplicationType() == ReplicationType.Snapshot)
                return CreateSnapShotSubscriber(subscriber);
            return CreateMergeSubscriber(subscriber);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool CreateMergeSubscriber(SubscriberModel subscriber)
        {
            // In Types replication, a subscriber without a host name gets a new one derived from
            // the stored LastHostName. That option is then replaced with the new name by deleting
            // and re-adding it, so the next subscriber derives from this one.
            if (CommonMethod.GetReplicationType() == ReplicationType.Types)
                if (subscriber.HostName == null)
                {
                    subscriber.HostName = CommonMethod.GetNewHostName(ReplicationOption.GetReplicationOption(Constants.Constants.LastHostName).ObjectToString());

                    ReplicationOption.DeleteReplicationOption(Constants.Constants.LastHostName);

                    ReplicationOption.AddReplicationOption(Constants.Constants.LastHostName, subscriber.HostName);
                }

            // counter holds the position of package in Packages, because DeleteSubscriber and
            // AddSubscriber take an index.
            var counter = 0;

            foreach (var package in subscriber.Packages)
            {
                // An existing and unchecked package is deleted, and an existing, checked package
                // on another node has its type table rewritten. A missing and checked package is
                // added, and a missing, unchecked one is left alone. The loop stops at the first
                // failure and leaves earlier packages changed.
                if (CheckSubscriber(package.Name, subscriber.Server.ServerName, subscriber.DataBaseName))
                {
                    if (!package.ArticalChecked)
                    {
                        if (!DeleteSubscriber(subscriber, counter))
                            return false;
                    }
                    else if (!package.IsSameNode)
                    {
                        var typesId = subscriber.Packages[counter].Types.Where(t => t.Checked == true).Select(t => t.TypeId).ToList();

                        if (!CommonMethod.SaveValvovoHelperTypeTable(subscriber.Packages[counter].HelperTable, subscriber.HostName, typesId))
                            return false;
                    }

                }
                else
                {
                    if (package.ArticalChecked)
                    {
                        if (!AddSubscriber(subscriber, counter))
                            return false;
                    }
                }

                counter++;
            }

            return true;

        }

        /// <summary>
        /// Registers one subscription with the SameNode constant in both the article and host name
        /// positions, the Priority constant, and no attachment option. A scheduling failure returns
        /// false without removing the subscriber row.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool CreateSnapShotSubscriber(SubscriberModel subscriber)
        {
            var dataExecuter = new DataExecuter();

            var sql = SqlText.AddSubscriber + Constants.Constants.SameNode + ", "
                                    + subscriber.Server.ServerName.ToSqlStr() + ", " + subscriber.DataBaseName.ToSqlStr() + ", "
                                    + Constants.Constants.Priority + ", " + Constants.Constants.SameNode;

            if (!dataExecuter.ExecCommand(sql))
            {
                return false;
            }

            subscriber.Schedule.PublisherLogin = subscriber.Server.ServerLogin;
            subscriber.Schedule.PublisherPassword = subscriber.Server.ServerPassword;
            subscriber.Schedule.PublisherSecurityMode = subscriber.Server.DbAuthen == ServerModel.DbAuthenType.SQLSERVER ? SecurityMode.SQLAuthentication : SecurityMode.WindowsAuthentication;
            subscriber.Schedule.Publication = Constants.Constants.SameNode;

            var distributorServer = DistributorHelper.GetDistributorServer();

            subscriber.Schedule.JobLogin = distributorServer.WindowsLogin;
            subscriber.Schedule.JobPassword = distributorServer.WindowsPassword;

            if (!ReplicationScheduleHelper.AddReplicationScheduleSubscription(subscriber.Schedule, subscriber.Server.ServerName, subscriber.DataBaseName))
                return false;

            return true;
        }

        /// <summary>
        /// Counts the rows in valvovo_tb_Subscriber of the database named by FileInfo.DatabaseName,
        /// and returns 0 when the query fails.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int GetSubscribersCount()
        {
            var dataExecuter = new DataExecuter();

            var result = 0;

            var sql = "SELECT count(*) as n FROM  " + FileInfo.DatabaseName + ".[dbo].[valvovo_tb_Subscriber] ";

            using var subscribers = dataExecuter.ExecQuery(sql);

            if ((subscribers == null) || (!subscribers.HasRows))
                return result;

            subscribers.Read();

            result = int.Parse(subscribers["n"].ToString());

            return result;
        }
    }
}
