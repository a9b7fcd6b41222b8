/*
 * Rebuilds replication from the article names stored in VALVOVO_REPUBLISHING_ARTICLES. Each name
 * that matches an article on a new PublisherModel gets that article marked as checked. The model
 * then goes to snapshot or merge publication creation, depending on the replication type.
 * Subscriptions are restored only after that step succeeds. The first false result stops every
 * later step.
 */
using Valvovo.ReplicationCore.Models;

namespace Valvovo.ReplicationCore.Helper
{
    public class RestoreMergeReplication
    {
        public static bool AddMergePublication()
        {
            var executer = new SqlDataHelper.DataExecuter();
            var qery = @"select ARTICLE_NAME from dbo.VALVOVO_REPUBLISHING_ARTICLES";

            using var dr = executer.ExecQuery(qery);

            // A null reader skips everything and still returns true.
            if (dr != null)
            {
                var publisherModel = new PublisherModel();

                #region reading Publisher from server

                while (dr.Read())
                {
                    var value = dr["ARTICLE_NAME"].ToString();
                    // Names are compared exactly, so stored names with no matching article are
                    // ignored. A repeated name only sets the flag again.
                    foreach (var valvovoArticle in publisherModel.ValvovoArtical)
                    {
                        if (valvovoArticle.Name == value)
                        {
                            valvovoArticle.ArticalChecked = true;
                        }
                    }
                }

                #endregion

                if (!ExecPublishers(publisherModel))
                    return false;
                if (!RestoreMergeSubscription.AddMergeSubscription())
                    return false;
            }
            return true;
        }

        /// <summary>
        /// execute Publisher based on ReplicationType
        /// </summary>
        public static bool ExecPublishers(PublisherModel publiserModel)
        {
            // Any replication type other than snapshot takes the merge path.
            if (CommonMethod.GetReplicationType() == ReplicationType.SnapShotReplication)
            {
                if (!PublisherHelper.CreateSnapShotPublisher(publiserModel))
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
        
        /// <summary>
        /// For creating MergePublisher
        /// </summary>
        public static bool CreateMergePublisher(PublisherModel publiserModel)
        {
            // An article is added only if it is checked and CheckPublisher returns false for it.
            // The loop stops at the first failed add, and articles added before that failure stay
            // added. An empty article list returns true.
            foreach (var article in publiserModel.ValvovoArtical)
            {
                if (!PublisherHelper.CheckPublisher(article))
                    if (article.ArticalChecked)
                        if (!PublisherHelper.AddPublisher(publiserModel, article))
                            return false;
            }
            return true;
        }
    }
}
