// Stand-in for DevExpress WPF (DevExpress.Xpf.Core): the real library is not available here. Only the members this module calls.
using System.Windows;

namespace DevExpress.Xpf.Core
{
    /// <summary>
    /// The themed window of the library; here a plain WPF window.
    /// </summary>
    public class DXWindow : Window
    {
    }
}
