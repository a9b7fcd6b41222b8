// Stand-in for DevExpress WPF (DevExpress.Xpf.Grid): the real library is not available here. Only the members this module calls.
namespace DevExpress.Xpf.Grid
{
    /// <summary>
    /// The view of a GridControl (set as GridControl.View); it raises ValidateCell for each cell edit the grid commits.
    /// </summary>
    public class TableView
    {
        /// <summary>
        /// Raised once the edited value of a cell has been written to its row.
        /// </summary>
        public event GridCellValidationEventHandler ValidateCell;

        internal void RaiseValidateCell(GridCellValidationEventArgs e)
        {
            GridCellValidationEventHandler handler = ValidateCell;
            if (handler != null)
            {
                handler(this, e);
            }
        }
    }
}
