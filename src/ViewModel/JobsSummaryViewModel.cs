/*
 * Loads a per-job summary list for the current application database, and reloads it whenever a
 * refresh message asks for one.
 */
using System.Collections.ObjectModel;
using Valvovo.Net;
using Valvovo.ReplicationCore.Helper;
using Valvovo.ReplicationCore.Models;
using Valvovo.ReplicationCore.ViewModel.Messages;
using DevExpress.Mvvm;

namespace Valvovo.ReplicationCore.ViewModel
{
    public class JobsSummaryViewModel: ViewModelBase
    {
        public ObservableCollection<JobsSummaryModel> JobsSummary { get => GetProperty(() => JobsSummary); set => SetProperty(()=> JobsSummary, value);}
        public JobsSummaryViewModel()
        {
            // The handler is registered against this instance, and any Refresh value other than
            // true is ignored.
            Messenger.Default.Register<RefreshMessage>(this, (d) =>
            {
                if (d.Refresh == true)
                {
                    Init();
                }
            });
            Init();
        }

        private void Init()
        {
            // The whole collection is replaced, not refilled, so a single property change tells
            // bound views to rebind to the new list.
            JobsSummary = new ObservableCollection<JobsSummaryModel>(JobHistoryHelper.GetJobsSummary(Valvovo.Net.App.FileInfo.DatabaseName));
        }
    }
}
