/*
 * Describes a replication distributor. A new instance gets a fresh identifier, the server from
 * ServerHelper2.GetServer, empty login, password and snapshot-folder strings, and
 * ReplicationType.BranchesAndType as its replication type. Every property is stored through the
 * base class's GetProperty/SetProperty.
 */
using System;
using System.Security.Principal;
using Valvovo.ReplicationCore.BaseTypes;
using Valvovo.ReplicationCore.Constants;
using Valvovo.ReplicationCore.Helper;

namespace Valvovo.ReplicationCore.Models
{
   public class DistributorModel : ModelBaseNotifier
    {
        public DistributorModel()
        {
            // Guid.NewGuid gives each constructed model its own identifier, so two models created
            // separately differ unless one is assigned the other's.
            this.DistributorId = Guid.NewGuid();
            this.Server = ServerHelper2.GetServer();
            // Credentials and the snapshot path start empty, not null, until the caller fills them
            // in.
            this.WindowsLogin = string.Empty;
            this.WindowsPassword = string.Empty;
            this.SnapShotFolderPath = string.Empty;
            // BranchesAndType is only the starting value and the setter can replace it.
            this.RepType = ReplicationType.BranchesAndType;
        }
        public ServerModel Server
        {
            get { return GetProperty(() => Server); }
            set { SetProperty(() => Server, value); }
        }
        public Guid DistributorId
        {
            get { return GetProperty(() => DistributorId); }
            set { SetProperty(() => DistributorId, value); }
        }
        public string SnapShotFolderPath
        {
            get { return GetProperty(() => SnapShotFolderPath); }
            set { SetProperty(() => SnapShotFolderPath, value); }
        }
        public string WindowsLogin
        {
            get { return GetProperty(() => WindowsLogin); }
            set { SetProperty(() => WindowsLogin, value); }
        }
        public string WindowsPassword
        {
            get { return GetProperty(() => WindowsPassword); }
            set { SetProperty(() => WindowsPassword, value); }
        }
        public ReplicationType RepType
        {
            get { return GetProperty(() => RepType); }
            set { SetProperty(() => RepType, value); }
        }
    }
}
