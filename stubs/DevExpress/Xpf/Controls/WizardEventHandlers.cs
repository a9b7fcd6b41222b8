// Stand-in for DevExpress WPF (DevExpress.Xpf.Controls): the real library is not available here. Only the members this module calls.
namespace DevExpress.Xpf.Controls
{
    /// <summary>
    /// Handles the Next button of a Wizard; setting e.Cancel keeps the wizard on its page.
    /// </summary>
    public delegate void NextEventHandler(object sender, System.ComponentModel.CancelEventArgs e);

    /// <summary>
    /// Handles the Finish button of a Wizard; setting e.Cancel keeps the wizard's window open.
    /// </summary>
    public delegate void FinishEventHandler(object sender, System.ComponentModel.CancelEventArgs e);

    /// <summary>
    /// Handles the Cancel button of a Wizard; setting e.Cancel keeps the wizard's window open.
    /// </summary>
    public delegate void CancelEventHandler(object sender, System.ComponentModel.CancelEventArgs e);
}
