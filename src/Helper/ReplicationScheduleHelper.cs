/*
 * Registers and updates replication agent jobs by sending fields of a ReplicationScheduleModel,
 * plus server and database names, to query texts from Constants. The publisher job, the
 * subscription job and the subscription update each send a different set of fields in a different
 * order. AddParam takes only a value, so the position of each call is what pairs a field with the
 * query. Moving one line shifts every value after it.
 */
using Valvovo.ReplicationCore.Models;
using Microsoft.Data.SqlClient;
using System.Runtime.CompilerServices;

namespace Valvovo.ReplicationCore.Helper
{
    public class ReplicationScheduleHelper
    {
        /// <summary>
        /// PublisherHelper sets the frequency fields to a one-time job with zero intervals before
        /// calling. FrequencyRelativeInterval, the active dates and times, and the security mode
        /// keep whatever the caller put in the model.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool AddReplicationSchedule(ReplicationScheduleModel replicationSchedule)
        {
            SqlDataHelper.DataExecuter dataExecuter = new SqlDataHelper.DataExecuter();
            dataExecuter.AddParam(replicationSchedule.Publication);
            dataExecuter.AddParam(replicationSchedule.FrequencyType);
            dataExecuter.AddParam(replicationSchedule.FrequencyInterval);
            dataExecuter.AddParam(replicationSchedule.FrequencySubday);
            dataExecuter.AddParam(replicationSchedule.FrequencySubdayInterval);
            dataExecuter.AddParam(replicationSchedule.FrequencyRelativeInterval);
            dataExecuter.AddParam(replicationSchedule.FrequencyRecurrenceFactor);
            dataExecuter.AddParam(replicationSchedule.ActiveStartDate);
            dataExecuter.AddParam(replicationSchedule.ActiveEndDate);
            dataExecuter.AddParam(replicationSchedule.ActiveStartTimeOfDay);
            dataExecuter.AddParam(replicationSchedule.ActiveEndTimeOfDay);
            dataExecuter.AddParam(replicationSchedule.PublisherSecurityMode);
            dataExecuter.AddParam(replicationSchedule.PublisherLogin);
            dataExecuter.AddParam(replicationSchedule.PublisherPassword);
            string query = Constants.Constants.AcmAddReplicationJobPublisher;
            return dataExecuter.ExecCommand(query);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool AddReplicationScheduleSubscription(ReplicationScheduleModel schedule, string serverName, string dataBase)
        {

            // The identity and job credentials come first, followed by the publisher security mode
            // and credentials. Within the frequency block, RelativeInterval and RecurrenceFactor
            // come before the Subday pair. Times come before dates here, the reverse of
            // AddReplicationSchedule, which sends dates first.
            SqlDataHelper.DataExecuter dataExecuter = new SqlDataHelper.DataExecuter();
            dataExecuter.AddParam(schedule.Publication);
            dataExecuter.AddParam(serverName);
            dataExecuter.AddParam(dataBase);
            dataExecuter.AddParam(schedule.JobLogin);
            dataExecuter.AddParam(schedule.JobPassword);
            dataExecuter.AddParam(schedule.PublisherSecurityMode);
            dataExecuter.AddParam(schedule.PublisherLogin);
            dataExecuter.AddParam(schedule.PublisherPassword);
            dataExecuter.AddParam(schedule.FrequencyType);
            dataExecuter.AddParam(schedule.FrequencyInterval);
            dataExecuter.AddParam(schedule.FrequencyRelativeInterval);
            dataExecuter.AddParam(schedule.FrequencyRecurrenceFactor);
            dataExecuter.AddParam(schedule.FrequencySubday);
            dataExecuter.AddParam(schedule.FrequencySubdayInterval);
            dataExecuter.AddParam(schedule.ActiveStartTimeOfDay);
            dataExecuter.AddParam(schedule.ActiveEndTimeOfDay);
            dataExecuter.AddParam(schedule.ActiveStartDate);
            dataExecuter.AddParam(schedule.ActiveEndDate);

            string query = Constants.Constants.AcmAddReplicationJobSubscription;
            return dataExecuter.ExecCommand(query);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool UpdateReplicationScheduleSubscription(ReplicationScheduleModel schedule, string serverName, string SubscriptionDB, string PublicationDB)
        {

            // The subscription is identified by publication database, publication name and
            // subscription database, in that order. No credentials or security mode are sent, only
            // the frequency fields and active window, in the same order as
            // AddReplicationScheduleSubscription.
            SqlDataHelper.DataExecuter dataExecuter = new SqlDataHelper.DataExecuter();
            dataExecuter.AddParam(PublicationDB);
            dataExecuter.AddParam(schedule.Publication);
            dataExecuter.AddParam(SubscriptionDB);
            dataExecuter.AddParam(schedule.FrequencyType);
            dataExecuter.AddParam(schedule.FrequencyInterval);
            dataExecuter.AddParam(schedule.FrequencyRelativeInterval);
            dataExecuter.AddParam(schedule.FrequencyRecurrenceFactor);
            dataExecuter.AddParam(schedule.FrequencySubday);
            dataExecuter.AddParam(schedule.FrequencySubdayInterval);
            dataExecuter.AddParam(schedule.ActiveStartTimeOfDay);
            dataExecuter.AddParam(schedule.ActiveEndTimeOfDay);
            dataExecuter.AddParam(schedule.ActiveStartDate);
            dataExecuter.AddParam(schedule.ActiveEndDate);

            string query = Constants.Constants.AcmUpdateReplicationJobSubscription;
            return dataExecuter.ExecCommand(query);
        }
    }
}
