/*
 * Represents one node of a replication tree. A node has a kind, its own ID, a ParentID pointing at
 * another node, an attached server, an image and a name. DisplayName picks the text shown for the
 * node by its kind. Server nodes use the server's own display name, publisher nodes pass Name to
 * Localizer as a lookup key, and every other kind shows Name unchanged.
 */
using System;
using System.Windows.Media;
using Valvovo.Net.Localization;
using Valvovo.ReplicationCore.BaseTypes;
using Valvovo.ReplicationCore.Models;

namespace Valvovo.ReplicationCore.Models
{
    public class ReplicationTreeModel: ModelBaseNotifier
    {
        public TreeNodeType NodeType { get; set; }

        public Guid ID { get; set; }

        // ID cha
        public Guid ParentID { get; set; }

        public bool IsAllowEditing
        {
            get { return GetProperty(() => IsAllowEditing); }
            set { SetProperty(() => IsAllowEditing, value); }
        }


        public ServerModel server
        {
            get { return GetProperty(() => server); }
            set { SetProperty(() => server, value); }
        }

        public ImageSource Image { get; set; }

        public string Name
        {
            get { return GetProperty(() => Name); }
            set { SetProperty(() => Name, value); }
        }

        /// <summary>
        /// This property has no setter, so its value follows NodeType, Name and server at each
        /// read.
        /// </summary>
        public string DisplayName
        {
            get
            {
                switch (NodeType)
                {
                    case TreeNodeType.Server:
                        // This case reads server.DisplayName, so a Server node needs a non-null
                        // server; the constructor supplies one.
                        return server.DisplayName;
                    case TreeNodeType.Publisher:
                        return Localizer.GetString(Name, null);
                    case TreeNodeType.Subscriber:
                        return Name;
                    case TreeNodeType.Article:
                    case TreeNodeType.Column:
                    default:
                        return Name;
                }
            }
        }

        public ReplicationTreeModel()
        {
            ID = Guid.NewGuid();
            // ParentID also gets a new random Guid, so a fresh node is linked to no existing node
            // until the caller sets ParentID.
            ParentID= Guid.NewGuid();
            server = new ServerModel();
            NodeType = TreeNodeType.Server;
        }
    }
}
