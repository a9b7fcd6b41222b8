// Stand-in for DevExpress WPF (DevExpress.Xpf.Controls): the real library is not available here. Only the members this module calls.
using System.Windows.Controls;

namespace DevExpress.Xpf.Controls
{
    /// <summary>
    /// One page of a Wizard: the content shown while the page is selected.
    /// </summary>
    public class WizardPage : ContentControl
    {
    }
}
