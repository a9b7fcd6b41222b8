/*
 * Shows replication conflicts for one subscriber article that another view sends in a
 * SubscriberConflictMessage. The message is kept as CurMessage, the article's conflict count is
 * read, and the conflicts of the selected conflict type are loaded into ConflictModel. Choosing
 * another conflict type reloads that list. Choosing another conflict row reloads its detail data
 * through ConflictsHelper. Until a message arrives, changing the type queries nothing.
 */
using System.Collections.ObjectModel;
using System.Windows;
using Valvovo.Net;
using Valvovo.ReplicationCore.Helper;
using Valvovo.ReplicationCore.Models;
using Valvovo.ReplicationCore.ViewModel.Messages;
using DevExpress.Mvvm;

namespace Valvovo.ReplicationCore.ViewModel {
    public class ReplicationConflictsViewModel : ViewModelBase {
        public ReplicationConflictsViewModel() {
            ConflictModel = new ReplicationConflictModel();
            SetCommands();
            ReplicationConflictTypeList = new ObservableCollection<ReplicationConflictType>() {
                ReplicationConflictType.UpdateConflictRowLevel,
                ReplicationConflictType.UpdateDeleteWinsConflictDeletePublisher,
                ReplicationConflictType.UpdateDeleteWinsConflictDeleteSubscriber,
                ReplicationConflictType.UploadInsertFailed,
                ReplicationConflictType.DownloadInsertFailed,
                ReplicationConflictType.UploadDeleteFailed,
                ReplicationConflictType.DownloadDeleteFailed,
                ReplicationConflictType.UploadUpdateFailed,
                ReplicationConflictType.DownloadUpdateFailed,
                ReplicationConflictType.Other,
            };
            ConflictCount = 0;
            // This assignment runs GetConflictDetails through the setter, but CurMessage is still
            // null at this point, so nothing is loaded yet.
            SelectedReplicationConflictType = ReplicationConflictType.UpdateConflictRowLevel;
            // The handler is registered last, after the defaults exist, so the first message finds
            // a ready ConflictModel and a selected type.
            Messenger.Default.Register<SubscriberConflictMessage>(this, TransVatiables);
        }

        void SetCommands() {
            SaveConflictCommand = new DelegateCommand(SaveConflict);
        }
        public DelegateCommand SaveConflictCommand { get; set; }
        public ReplicationConflictModel ConflictModel { get => GetProperty(() => ConflictModel); set => SetProperty(() => ConflictModel, value); }
        public ObservableCollection<ReplicationConflictType> ReplicationConflictTypeList { get; set; }
        /// <summary>
        /// The setter calls GetConflictDetails on every assignment, even when SetProperty sees no
        /// change.
        /// </summary>
        public ReplicationConflictType SelectedReplicationConflictType { get => GetProperty(() => SelectedReplicationConflictType); set { SetProperty(() => SelectedReplicationConflictType, value); GetConflictDetails(); } }
        public int ConflictCount { get => GetProperty(() => ConflictCount); set => SetProperty(() => ConflictCount, value); }
        /// <summary>
        /// Assigning a row reloads that row's detail data, and a null assignment leaves the shown
        /// data as it is.
        /// </summary>
        public ConflictDetails SelectedConflictDetails { get => GetProperty(() => SelectedConflictDetails); set { SetProperty(() => SelectedConflictDetails, value); SelectedDetailsChanged(); } }

        void SaveConflict() {

        }

        /// <summary>
        /// Both collections are replaced rather than cleared. If a conflict row is still selected,
        /// its data is reloaded for that row. Otherwise the data list is emptied, so rows from the
        /// previous type do not stay on screen.
        /// </summary>
        void GetConflictDetails() {
            if (CurMessage != null) {
                ConflictModel.TypeConflictDetails = new ObservableCollection<ConflictDetails>(ConflictsHelper.GetTypeConflictDetails(CurMessage.Server, CurMessage.SubscriberDb, CurMessage.ArtcleName, SelectedReplicationConflictType));
                if (SelectedConflictDetails != null) {
                    ConflictModel.ConflictsDetailsData = new ObservableCollection<ConflictDetailsData>(ConflictsHelper.GetConflictDetailsData(SelectedConflictDetails.ArticalName, SelectedConflictDetails.ConflictTable, SelectedConflictDetails.RowGuid));
                }
                else {
                    ConflictModel.ConflictsDetailsData = new ObservableCollection<ConflictDetailsData>();
                }
            }
        }

        /// <summary>
        /// CurMessage must be set before GetConflictDetails runs, because that method does nothing
        /// while CurMessage is null.
        /// </summary>
        private void TransVatiables(SubscriberConflictMessage m) {
            CurMessage = m;
            ConflictCount = ConflictsHelper.GetConflictCount(m.ArtcleName);
            GetConflictDetails();
        }

        void SelectedDetailsChanged() {
            // A cleared selection keeps the previously loaded detail data.
            if (SelectedConflictDetails == null) return;
            ConflictModel.ConflictsDetailsData = new ObservableCollection<ConflictDetailsData>(ConflictsHelper.GetConflictDetailsData(SelectedConflictDetails.ArticalName, SelectedConflictDetails.ConflictTable, SelectedConflictDetails.RowGuid));
        }

        public SubscriberConflictMessage CurMessage { get; set; }
    }

}
