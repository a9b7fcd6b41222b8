/*
 * Groups two collections for replication conflicts: conflict details and conflict detail data
 * rows. Both are stored through the base class's GetProperty/SetProperty, so either collection can
 * be replaced as a whole.
 */
using System.Collections.ObjectModel;
using Valvovo.ReplicationCore.BaseTypes;

namespace Valvovo.ReplicationCore.Models
{
    public class ReplicationConflictModel : ModelBaseNotifier
    {
        public ObservableCollection<ConflictDetails> TypeConflictDetails
        {
            get { return GetProperty(() => TypeConflictDetails); }
            set { SetProperty(() => TypeConflictDetails, value); }
        }

        public ObservableCollection<ConflictDetailsData> ConflictsDetailsData
        {
            get { return GetProperty(() => ConflictsDetailsData); }
            set { SetProperty(() => ConflictsDetailsData, value); }
        }

        /// <summary>
        /// Both collections start empty rather than null, so callers can add items or bind to them
        /// right after construction.
        /// </summary>
        public ReplicationConflictModel()
        {
            ConflictsDetailsData = new ObservableCollection<ConflictDetailsData>();
            TypeConflictDetails = new ObservableCollection<ConflictDetails>();
        }
    }
}
