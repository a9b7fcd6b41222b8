/*
 * Builds a flat list of replication tree nodes linked by ID and ParentID. The first sequence is a
 * localized root server node with one child per server from ServerHelper2. The second sequence
 * exists only when a publisher exists: a publisher root, a database node, one node per published
 * article, and that article's subscriber nodes read from the serverconnections table.
 * GetTreeSource yields the two sequences in that order, and FillTreeReplicationModel flattens
 * them, so server nodes always come before publisher nodes. Every method is an iterator, so the
 * queries run lazily during enumeration and run again on each new enumeration.
 */
using System.Collections.Generic;
using System.Linq;
using Valvovo.ReplicationCore.Constants;
using Valvovo.ReplicationCore.Models;

namespace Valvovo.ReplicationCore.Helper
{
    public class ReplicationTreeHelper
    {
        /// <summary>
        /// The root node is not editable, while each listed server child is.
        /// </summary>
        public static IEnumerable<ReplicationTreeModel> FillServerTreeModel()
        {
            // Each child below takes Server.ServerId as its ParentID, so this model's ServerId is
            // what ties the children to the root.
            var Server = new ServerModel { DisplayName = Net.Localization.Localizer.GetString("TreeViewerReplicationServerKey", null) };
            var serverTreeModel = new ReplicationTreeModel
            {
                IsAllowEditing = false,
                ID = Server.ServerId,
                server = Server,
                Image = Net.Localization.Localizer.GetImageSource("ServerSmall.png")
            };
            yield return serverTreeModel;

            foreach (var server in ServerHelper2.GetSerevrList())
            {
                serverTreeModel = new ReplicationTreeModel
                {
                    IsAllowEditing = true,
                    ID = server.ServerId,
                    server = server,
                    ParentID = Server.ServerId,
                    Image = Net.Localization.Localizer.GetImageSource("SubscriberServerSmall.png")
                };
                yield return serverTreeModel;
            }
        }

        public static IEnumerable<ReplicationTreeModel> FillPublisherTree()
        {
            ReplicationTreeModel serverTreeModel;
            // When no publisher exists, nothing is yielded and this sequence is empty.
            if (PublisherHelper.OnePublisherExists())
            {
                var publisher = new ServerModel { DisplayName = Net.Localization.Localizer.GetString("TreeViewerPublisherKey") };
                serverTreeModel = new ReplicationTreeModel
                {
                    IsAllowEditing = false,
                    ID = publisher.ServerId,
                    server = publisher,
                    Image = Net.Localization.Localizer.GetImageSource("PublisherSmall.png"),
                    Name = Net.Localization.Localizer.GetString("TreeViewerPublisherKey")
                };
                yield return serverTreeModel;

                var mainPublisher = new ServerModel { DisplayName = Net.App.FileInfo.DatabaseName };
                serverTreeModel = new ReplicationTreeModel
                {
                    IsAllowEditing = false,
                    ParentID = publisher.ServerId,
                    ID = mainPublisher.ServerId,
                    server = mainPublisher,
                    NodeType = TreeNodeType.MainPublisher,
                    Image = Net.Localization.Localizer.GetImageSource("DBasesSmall.png"),
                    Name = Net.App.FileInfo.DatabaseName
                };
                yield return serverTreeModel;

                // Articles for which CheckPublisher returns false get no node and no subscriber
                // lookup.
                foreach (var publishingArticle in Constants.Constants.PublisherArticals)
                {
                    if (!PublisherHelper.CheckPublisher(publishingArticle)) continue;
                    // The article node's ID is this server's ServerId, and that value is the
                    // ParentID of the article's subscriber nodes.
                    var publishServer = ServerHelper2.GetServer();
                    serverTreeModel = new ReplicationTreeModel
                    {
                        IsAllowEditing = false,
                        ID = publishServer.ServerId,
                        server = publishServer,
                        NodeType = TreeNodeType.Publisher,
                        ParentID = mainPublisher.ServerId,
                        Image = Net.Localization.Localizer.GetImageSource("ArticalSmall.png"),
                        Name = publishingArticle.Name
                    };
                    yield return serverTreeModel;

                    // The reader is disposed when this article's loop pass ends, including when
                    // the consumer stops enumerating early. A null result means the article is
                    // skipped without subscriber nodes.
                    using var subscribers = SubscriberHelper.GetSubscriberInfo(publishingArticle.Name);
                    if (subscribers == null) continue;
                    while (subscribers.Read())
                    {
                        var dtExec = new SqlDataHelper.DataExecuter();

                        // The one value added here is the connection ID that the query below
                        // matches against Id as @var1.
                        dtExec.AddParam(subscribers["ServerConnectionID"].ToString());
                        var qryString = "select servername,ServerLogin,ServerPassword,DisplayName,DBAuthenType,Id as ServerID from serverconnections where Id = @var1";
                        using var dr = dtExec.ExecQuery(qryString);

                        // A subscriber row with no matching connection is skipped with no node.
                        if (dr != null && dr.HasRows)
                        {
                            // Only the first matching connection row is used. The stored password
                            // is decrypted before it is put on the model.
                            dr.Read();
                            var subscriberServer = new ServerModel
                            {
                                ServerId = (System.Guid)dr["ServerID"],
                                ServerName = dr["servername"].ToString(),
                                ServerLogin = dr["ServerLogin"].ToString(),
                                ServerPassword = ValvovoEncryption.Decrypt(dr["ServerPassword"].ToString()),
                                DisplayName = dr["DisplayName"].ToString(),
                                DbAuthen = (ServerModel.DbAuthenType)dr["DBAuthenType"]
                            };
                            // A fresh Guid gives each subscriber node its own ID, even when two
                            // rows point at the same connection. The node label comes from the
                            // subscriber row's DisplayName, not from the connection's.
                            serverTreeModel = new ReplicationTreeModel
                            {
                                IsAllowEditing = false,
                                server = subscriberServer,
                                ParentID = publishServer.ServerId,
                                ID = System.Guid.NewGuid(),
                                NodeType = TreeNodeType.Subscriber,
                                Image = Net.Localization.Localizer.GetImageSource("Subscriber.png"),
                                Name = subscribers["DisplayName"].ToString()
                            };
                            yield return serverTreeModel;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Server nodes are yielded first, then publisher nodes.
        /// </summary>
        public static IEnumerable<IEnumerable<ReplicationTreeModel>> GetTreeSource()
        {
            yield return FillServerTreeModel();

            yield return FillPublisherTree();

        }

        public static IEnumerable<ReplicationTreeModel> FillTreeReplicationModel()
        {
            // Flattens both branches into one sequence in the order GetTreeSource yields them.
            return GetTreeSource().SelectMany(tree => tree);
        }
    }
}
