/*
 * Holds one replication conflict row and the loser and winner values of one column in it. Date,
 * ArticalName, ColumnName, Loser and Winner are stored through the base class's
 * GetProperty/SetProperty, while RowGuid and ConflictTable are plain auto-properties that bypass
 * that store.
 */
using Valvovo.ReplicationCore.BaseTypes;
using System;

namespace Valvovo.ReplicationCore.Models
{
    public class ConflictDetails : ModelBaseNotifier
    {
        public ConflictDetails()
        {
            // RowGuid starts as Guid.Empty until a real row identifier is assigned.
            RowGuid = Guid.Empty;
        }
        public DateTime Date
        {
            get { return GetProperty(() => Date); }
            set { SetProperty(() => Date, value); }
        }
        public Guid RowGuid { get; set; }
        public string ArticalName
        {
            get { return GetProperty(() => ArticalName); }
            set { SetProperty(() => ArticalName, value); }
        }
        public string ConflictTable { get; set; }
    }
    public class ConflictDetailsData : ModelBaseNotifier
    {
        public ConflictDetailsData()
        {
            // The three strings start empty rather than null, so callers can read them before any
            // value is set.
            this.ColumnName = string.Empty;
            this.Loser = string.Empty;
            this.Winner = string.Empty;
        }
        public string ColumnName
        {
            get { return GetProperty(() => ColumnName); }
            set { SetProperty(() => ColumnName, value); }
        }
        public string Loser
        {
            get { return GetProperty(() => Loser); }
            set { SetProperty(() => Loser, value); }
        }
        public string Winner
        {
            get { return GetProperty(() => Winner); }
            set { SetProperty(() => Winner, value); }
        }

    }
}
