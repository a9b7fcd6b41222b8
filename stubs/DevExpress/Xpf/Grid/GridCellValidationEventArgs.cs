// Stand-in for DevExpress WPF (DevExpress.Xpf.Grid): the real library is not available here. Only the members this module calls.
using System;

namespace DevExpress.Xpf.Grid
{
    /// <summary>
    /// Handles the ValidateCell event of a TableView.
    /// </summary>
    public delegate void GridCellValidationEventHandler(object sender, GridCellValidationEventArgs e);

    /// <summary>
    /// Tells which cell was edited and the value it was given.
    /// </summary>
    public class GridCellValidationEventArgs : EventArgs
    {
        public GridCellValidationEventArgs(object value, object row, System.Windows.Controls.DataGridColumn column)
        {
            Value = value;
            Row = row;
            Column = column;
        }

        /// <summary>
        /// The value the cell was given.
        /// </summary>
        public object Value { get; }

        /// <summary>
        /// The data item of the edited row.
        /// </summary>
        public object Row { get; }

        /// <summary>
        /// The column of the edited cell.
        /// </summary>
        public System.Windows.Controls.DataGridColumn Column { get; }
    }
}
