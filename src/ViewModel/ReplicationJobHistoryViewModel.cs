/*
 * Shows replication job history for the tree node named in the latest JobNodeMessage, filtered by
 * the sync filter the user picks. The last node message is kept, so changing the filter re-queries
 * the same node. Changing the node also re-queries, using the filter currently selected.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Valvovo.Net.Localization;
using Valvovo.ReplicationCore.Helper;
using Valvovo.ReplicationCore.Models;
using Valvovo.ReplicationCore.ViewModel.Messages;
using DevExpress.Mvvm;

namespace Valvovo.ReplicationCore.ViewModel
{
    public class ReplicationJobHistoryViewModel : ViewModelBase
    {
        public ReplicationJobHistoryViewModel()
        {
            // With no node message, SelectJobHistory returns an empty sequence, so the list starts
            // empty.
            JobHistory = new ObservableCollection<JobHistoryModel>(SelectJobHistory());

            // Item1 is the id matched by SelectedSyncFilterId and Item2 is the shown label. Item3
            // and Item4 are passed unchanged as the last two arguments to JobHistoryHelper.
            SyncFilter = new List<Tuple<int, string, int, int>>
            {
                new Tuple<int, string, int, int>(0, Localizer.GetString("ReplicationForm_ShowLast24Hours"),  1, 24),
                new Tuple<int, string, int, int>(1, Localizer.GetString("ReplicationForm_ShowLast2Days"),     1, 48),
                new Tuple<int, string, int, int>(2, Localizer.GetString("ReplicationForm_ShowLast7Days"),     1, 168),
                new Tuple<int, string, int, int>(3, Localizer.GetString("ReplicationForm_ShowAll"),           1, -1),
                new Tuple<int, string, int, int>(4, Localizer.GetString("ReplicationForm_ShowLast2JobHist"),  2, 0),
                new Tuple<int, string, int, int>(5, Localizer.GetString("ReplicationForm_ShowLast1JobHist"),  1, 0)
            };

            // This must come after SyncFilter is built, because the setter looks the id up with
            // Single and would throw on an empty list.
            SelectedSyncFilterId = 0;

            RegisterMessengers();
        }

        private IEnumerable<JobHistoryModel> SelectJobHistory(JobNodeMessage e = null)
        {
            if (e != null)
            {
                // The message is stored even for node types other than Publisher and Subscriber,
                // which yield an empty history.
                CurJobNodeMessage = e;

                switch (e.NodeType)
                {
                    case TreeNodeType.Publisher:
                        return JobHistoryHelper.GetPublisherJobHistory(e.PublisherDb, e.ArtcleName, SelectedSyncFilter.Item3, SelectedSyncFilter.Item4);
                    case TreeNodeType.Subscriber:
                        return JobHistoryHelper.GetSubsecriperJobHistory(e.PublisherDb, e.ArtcleName, e.subscriber, SelectedSyncFilter.Item3, SelectedSyncFilter.Item4);
                }
            }
            return Enumerable.Empty<JobHistoryModel>();
        }

        private void RegisterMessengers()
        {
            // Each message replaces the whole collection, not its contents, so the SetProperty
            // change notice fires.
            Messenger.Default.Register<JobNodeMessage>(this, e =>
                JobHistory = new ObservableCollection<JobHistoryModel>(SelectJobHistory(e)));
        }

        public ObservableCollection<JobHistoryModel> JobHistory
        {
            get { return GetProperty(() => JobHistory); }
            set { SetProperty(() => JobHistory, value); }
        }

        public List<Tuple<int, string, int,int>> SyncFilter { get; set; }

        public Tuple<int, string, int, int> SelectedSyncFilter { get; set; }

        public JobNodeMessage CurJobNodeMessage { get; set; }

        public int SelectedSyncFilterId
        {
            get { return GetProperty(() => SelectedSyncFilterId); }
            set
            {
                SetProperty(() => SelectedSyncFilterId, value);
                // Single throws when no tuple has this id, so only the ids 0 to 5 listed in
                // SyncFilter are valid.
                SelectedSyncFilter = SyncFilter.Where(x => x.Item1 == SelectedSyncFilterId).Single();
                JobHistory = new ObservableCollection<JobHistoryModel>(SelectJobHistory(CurJobNodeMessage));
            }
        }
    }
}
