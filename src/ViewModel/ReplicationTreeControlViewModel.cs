/*
 * Holds the replication hierarchy as a flat list of nodes linked by ParentID and reloads it
 * whenever a RefreshMessage with Refresh set arrives. Selecting a node goes through the
 * SelectedNode setter into SelectNode, which looks up the node's ancestors in the same list and
 * sends messages describing the selection. It always sends a NodeMessage and a JobNodeMessage,
 * plus a SubscriberConflictMessage for subscriber nodes.
 */
using System.CodeDom;
using System.Collections.ObjectModel;
using Microsoft.Data.SqlClient;
using System.Linq;
using System.Runtime.Versioning;
using System.Windows;
using System.Windows.Controls;
using Valvovo.ReplicationCore.Models;
using DevExpress.Mvvm;
using Valvovo.ReplicationCore.Helper;
using Valvovo.ReplicationCore.BaseTypes;
using Valvovo.ReplicationCore.Properties;
using Valvovo.Net.Localization;
using Valvovo.Net.Interop;
using Valvovo.ReplicationCore.ViewModel.Messages;



namespace Valvovo.ReplicationCore.ViewModel
{
    public class ReplicationTreeControlViewModel :ViewModelBase
    {
        public  ReplicationTreeControlViewModel()
        {
            Initialize();


            // The tree is loaded once before this handler is registered, and a RefreshMessage
            // whose Refresh is false is ignored.
            Messenger.Default.Register<RefreshMessage>(this, e =>
            {
                if (e.Refresh)
                {
                    Initialize();
                }
            });
        }
        public object SelectedNode
        {
            get { return GetProperty(() => SelectedNode); }
            set
            {
                SetProperty(() => SelectedNode, value);
                if (value != null)
                {
                    // The cast assumes any non-null selection is a ReplicationTreeModel, and the
                    // selection messages go out before the NodeDetails change is raised.
                    SelectNode((ReplicationTreeModel) value);
                }
                // NodeDetails has no stored value of its own, so its change must be raised here on
                // every selection, including a null one.
                RaisePropertiesChanged("NodeDetails");
            }
        }
        public string NodeDetails
        {
            get
            {
                if (SelectedNode == null)
                {
                    return string.Empty;
                }
                var node = (ReplicationTreeModel)SelectedNode;
                // For example, server name "SQL01" and node name "Orders" give "SQL01 - Orders".
                return node.server.ServerName + @" - " + node.Name;
            }
        }
        void SelectNode(ReplicationTreeModel e)
        {
            // A node whose server has an empty ServerName sends a NodeMessage with Node set to
            // null instead of the server.
            Messenger.Default.Send(new NodeMessage { Node = e.server.ServerName != string.Empty ? e.server : null });
            JobNodeMessage message = new JobNodeMessage();

            // Parents are found by matching ParentID against ID in replicationTree. Any node type
            // not handled below still sends a JobNodeMessage with only default values.
            switch (e.NodeType)
            {
                case TreeNodeType.Publisher:
                    // For a publisher node, the parent's name is used as the publisher database
                    // and the node's own name as the article.
                    message.PublisherDb = replicationTree.Where(node => node.ID == e.ParentID).SingleOrDefault().Name;
                    message.ArtcleName = e.Name;
                    message.NodeType = e.NodeType;
                    break;

                case TreeNodeType.Subscriber:
                    // A subscriber sits two levels down: its parent supplies the article name and
                    // that parent's parent supplies the publisher database.
                    var publisherNode = replicationTree.Where(node => node.ID == e.ParentID).SingleOrDefault();
                    message.subscriber = e.Name;
                    message.ArtcleName = publisherNode.Name;
                    message.PublisherDb = replicationTree.Where(node => node.ID == publisherNode.ParentID).SingleOrDefault().Name;
                    message.NodeType = e.NodeType;
                    message.serverName = e.server.ServerName;
                    Messenger.Default.Send(new SubscriberConflictMessage { ArtcleName = publisherNode.Name, SubscriberDb = e.Name, Server = e.server });
                    break;

                case TreeNodeType.MainPublisher:
                    message.NodeType = e.NodeType;
                    message.PublisherDb = e.Name;
                    break;
            }
           
            // Sent for every selection, after the NodeMessage.
            Messenger.Default.Send(message);

        }

        public void Initialize()
        {
            // Assigning a new collection through the property raises a change notification, so
            // bound views pick up the rebuilt tree.
            replicationTree = new ObservableCollection<ReplicationTreeModel>(ReplicationTreeHelper.FillTreeReplicationModel());
        }

        public ObservableCollection<ReplicationTreeModel> replicationTree
        {
            get { return GetProperty(() => replicationTree); }
            set { SetProperty(() => replicationTree, value); }
        }
    }
}
