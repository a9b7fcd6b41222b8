// Stand-in for DevExpress WPF (DevExpress.Xpf.Grid): the real library is not available here. Only the members this module calls.
using System;

namespace DevExpress.Xpf.Grid
{
    /// <summary>
    /// Handles the ValidateCell event of a TableView.
    /// </summary>
    public delegate void GridCellValidationEventHandler(object sender, GridCellValidationEventArgs e);

    /// <summary>
    /// Tells that a cell was edited (the module's handlers read the rows themselves).
    /// </summary>
    public class GridCellValidationEventArgs : EventArgs
    {
    }
}
