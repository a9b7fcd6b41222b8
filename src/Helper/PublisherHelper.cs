/*
 * Keeps the publisher's publications in line with the caller's selection of articles, adding,
 * dropping and reporting them through query texts from Constants. ExecPublishers picks a path by
 * replication type: the snapshot path creates a single publication only when none is found, and
 * the merge path walks each article, comparing its ArticalChecked flag with whether the
 * publication already exists. After any publication is created, the caller's Schedule object is
 * rewritten and registered as a one-time job. The static Constants.PublisherArticals list acts as
 * the catalogue of known articles and is indexed by position in several places, so its first three
 * entries have special meaning.
 */
using Valvovo.ReplicationCore.Extension;
using Valvovo.ReplicationCore.Models;
using System.Collections.Generic;
using Microsoft.Data.SqlClient;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Valvovo.ReplicationCore.Helper
{
    public class PublisherHelper
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool CheckPublisher(ValvovoPublishingArticles artical)
        {
            SqlDataHelper.DataExecuter dataExecuter = new SqlDataHelper.DataExecuter();

            dataExecuter.AddParam(artical.Name);
            string query = Constants.Constants.AcmCheckPublisher;

            using SqlDataReader reader = dataExecuter.ExecQuery(query);
            // A null reader and an empty result both count as absent, so a failed query also
            // returns false.
            if (reader == null || !reader.HasRows)
            {
                return false;
            }
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool CheckPublisherSnapShot()
        {
            SqlDataHelper.DataExecuter dataExecuter = new SqlDataHelper.DataExecuter();

            // The snapshot check appends Constants.SameNode to the query text, and
            // CreateSnapShotPublisher uses the same value as the publication name.
            string query = Constants.Constants.AcmCheckPublisherSnapShot + Constants.Constants.SameNode;

            using SqlDataReader reader = dataExecuter.ExecQuery(query);
            if (reader == null || !reader.HasRows)
            {
                return false;
            }
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<ValvovoSubsecriperArticles> GetPublisherArticals(string branche, string subscriberServer, string subscriberDb)
        {
            SqlDataHelper.DataExecuter dataExecuter = new SqlDataHelper.DataExecuter();
            List<ValvovoSubsecriperArticles> artical = new List<ValvovoSubsecriperArticles>();
            string query = Constants.Constants.AcmGetPublisher;
            using SqlDataReader reader = dataExecuter.ExecQuery(query);
            // A null reader gives an empty list rather than an error.
            if (reader != null)
            {
                while (reader.Read())
                {
                    // Rows whose name is not in the catalogue are skipped. SingleOrDefault throws
                    // if the catalogue holds two entries with that name.
                    ValvovoPublishingArticles Source = Constants.Constants.PublisherArticals.SingleOrDefault(el => el.Name == reader[Constants.Constants.Name].ToString());
                    if (Source != null)
                    {
                        // Each row copies catalogue settings, with a fixed priority of 75 and the
                        // shared filter procedure name. ArticalChecked runs a separate
                        // SubscriberHelper query per row against the given subscriber server and
                        // database. A null TypeTable is passed on as an empty string.
                        artical.Add(new ValvovoSubsecriperArticles
                        {
                            Parent=Source.Parent,
                            Id = Source.Id,
                            Name = reader[Constants.Constants.Name].ToString(),
                            PrcName = Constants.Constants.GetReplicationFilterPRC,
                            ArticalChecked = SubscriberHelper.CheckSubscriber(reader[Constants.Constants.Name].ToString(), subscriberServer, subscriberDb),
                            Priority = 75,
                            HelperTable = Source.HelperTable,
                            IsEnable = Source.IsEnable,
                            AddjobConflict =Source.AddjobConflict,
                            OrderTable = Source.OrderTable,
                            Types =new System.Collections.ObjectModel.ObservableCollection<ValvovoType>(CommonMethod.GetValvovoTypeTable(Source == null || Source.TypeTable == null ? "" : Source.TypeTable, Source.HelperTable, Source.OrderTable, branche))
                        });
                    }
                }
            }
            return artical;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool DeletePublisher(string articalName)
        {
            SqlDataHelper.DataExecuter dataExecuter = new SqlDataHelper.DataExecuter();
            // The article name is appended to the query text through ToSqlStr instead of being
            // added as a parameter.
            string query = Constants.Constants.AcmDeletePublisher + articalName.ToSqlStr();
            if (!dataExecuter.ExecCommand(query))
            {
                return false;
            }
            // Deleting the first catalogue article also removes the CoreTableUploadType option. If
            // that step fails, the publication has already been dropped, yet false is still
            // returned.
            if (articalName == Constants.Constants.PublisherArticals[0].Name && !ReplicationOption.DeleteReplicationOption(Constants.Constants.CoreTableUploadType))
            {
                return false;
            }
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool AddPublisher(PublisherModel publiserModel, ValvovoPublishingArticles artical)
        {
            SqlDataHelper.DataExecuter dataExecuter = new SqlDataHelper.DataExecuter();
            dataExecuter.AddParam(publiserModel.DataBaseName);
            string query = Constants.Constants.AcmAddPublisher;

            // Only the first three catalogue articles, matched by Id, send UploadType as a second
            // value and get the AcmAddPublisherParams suffix. All other articles send only the
            // database name.
            if (artical.Id == Constants.Constants.PublisherArticals[0].Id || artical.Id == Constants.Constants.PublisherArticals[1].Id || artical.Id == Constants.Constants.PublisherArticals[2].Id)
            {
                dataExecuter.AddParam(artical.UploadType);
                query += Constants.Constants.AcmAddPublisherParams;
            }

            // The final text is AcmAddPublisherPrc, then the article's PrcName, then the possibly
            // extended query.
            string articalQuery = Constants.Constants.AcmAddPublisherPrc + artical.PrcName + query;

            if (!dataExecuter.ExecCommand(articalQuery))
            {
                return false;
            }

            // The caller's Schedule is changed in place to a one-time job using the server
            // credentials and the article name. These values stay on publiserModel, so the next
            // article in CreateMergePublisher starts from them.
            publiserModel.Schedule.PublisherLogin = publiserModel.Server.ServerLogin;
            publiserModel.Schedule.PublisherPassword = publiserModel.Server.ServerPassword;
            publiserModel.Schedule.Publication = artical.Name;
            publiserModel.Schedule.FrequencyType = FrequencyType.Once;
            publiserModel.Schedule.FrequencyInterval = 0;
            publiserModel.Schedule.FrequencySubday = FrequencySubday.None;
            publiserModel.Schedule.FrequencySubdayInterval = 0;
            publiserModel.Schedule.FrequencyRecurrenceFactor = 0;
            if (!ReplicationScheduleHelper.AddReplicationSchedule(publiserModel.Schedule))
            {
                return false;
            }
            // The upload type is stored under CoreTableUploadType only for the first catalogue
            // article, matched here by Name rather than Id.
            if (artical.Name == Constants.Constants.PublisherArticals[0].Name && !ReplicationOption.AddReplicationOption(Constants.Constants.CoreTableUploadType, artical.UploadType))
            {
                return false;
            }
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool ExecPublishers(PublisherModel publiserModel)
        {
            // Any replication type other than Snapshot takes the merge path.
            if (CommonMethod.GetReplicationType() == Models.ReplicationType.Snapshot)
            {
                if (!CreateSnapShotPublisher(publiserModel))
                {
                    return false;
                }
            }
            else
            {
                if (!CreateMergePublisher(publiserModel))
                {
                    return false;
                }
            }
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool CreateMergePublisher(PublisherModel publiserModel)
        {
            // An article that exists but is unchecked is dropped, and one that is missing but
            // checked is added; all others are left alone. For example, if A exists unchecked and
            // B is missing but checked, A is deleted and then B is added with its schedule. The
            // first failure returns at once, and articles already handled stay changed.
            foreach (ValvovoPublishingArticles artical in publiserModel.ValvovoArtical)
            {
                if (CheckPublisher(artical))
                {
                    if (!artical.ArticalChecked)
                    {
                        if (!DeletePublisher(artical.Name))
                        {
                            return false;
                        }
                    }
                }
                else
                {
                    if (artical.ArticalChecked)
                    {
                        if (!AddPublisher(publiserModel, artical))
                        {
                            return false;
                        }
                    }
                }
            }
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool CreateSnapShotPublisher(PublisherModel publiserModel)
        {
            // An existing snapshot publication returns true without touching the schedule.
            if (!CheckPublisherSnapShot() )
            {
                SqlDataHelper.DataExecuter dataExecuter = new SqlDataHelper.DataExecuter();
                dataExecuter.AddParam(publiserModel.DataBaseName);
                string query = Constants.Constants.AcmAddSnapShotPublisher;
                if (!dataExecuter.ExecCommand(query))
                {
                    return false;
                }

                publiserModel.Schedule.PublisherLogin = publiserModel.Server.ServerLogin;
                publiserModel.Schedule.PublisherPassword = publiserModel.Server.ServerPassword;
                publiserModel.Schedule.Publication = Constants.Constants.SameNode;
                publiserModel.Schedule.FrequencyType = FrequencyType.Once;
                publiserModel.Schedule.FrequencyInterval = 0;
                publiserModel.Schedule.FrequencySubday = FrequencySubday.None;
                publiserModel.Schedule.FrequencySubdayInterval = 0;
                publiserModel.Schedule.FrequencyRecurrenceFactor = 0;
                if (!ReplicationScheduleHelper.AddReplicationSchedule(publiserModel.Schedule))
                {
                    return false;
                }
            }
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool OnePublisherExists()
        {
            SqlDataHelper.DataExecuter dataExecuter = new SqlDataHelper.DataExecuter();      
            string query = Constants.Constants.AcmGetPublisher;

            using SqlDataReader reader = dataExecuter.ExecQuery(query);
            // Runs the same query as GetPublisherArticals but only tests for any row, without
            // matching it against the catalogue.
            if (reader == null || !reader.HasRows)
            {
                return false;
            }
            return true;
        }
    }
}
