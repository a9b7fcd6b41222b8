// Stand-in for DevExpress WPF (DevExpress.Xpf.Grid): the real library is not available here. Only the members this module calls.
using System;
using System.Windows.Controls;
using System.Windows.Threading;

namespace DevExpress.Xpf.Grid
{
    /// <summary>
    /// The data grid; here a WPF DataGrid whose committed cell edits are reported through the ValidateCell event of its View.
    /// </summary>
    public class GridControl : DataGrid
    {
        public GridControl()
        {
            CellEditEnding += OnCellEditEnding;
        }

        /// <summary>
        /// The view that reports the cell edits.
        /// </summary>
        public TableView View { get; set; }

        private void OnCellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {
            if (e.Cancel || e.EditAction != DataGridEditAction.Commit || View == null)
            {
                return;
            }
            GridCellValidationEventArgs args = new GridCellValidationEventArgs();
            // The grid writes the edit to the row right after this event: report it once that is done,
            // so that handlers reading the row see the new value.
            Dispatcher.BeginInvoke(DispatcherPriority.DataBind, new Action(delegate
            {
                TableView view = View;
                if (view != null)
                {
                    view.RaiseValidateCell(args);
                }
            }));
        }
    }
}
