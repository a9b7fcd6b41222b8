// Stand-in for DevExpress WPF (DevExpress.Xpf.Ribbon): the real library is not available here. Only the members this module calls.
using DevExpress.Xpf.Core;

namespace DevExpress.Xpf.Ribbon
{
    /// <summary>
    /// The window that hosts a ribbon; here a plain WPF window (through DXWindow, as in the real library).
    /// </summary>
    public class DXRibbonWindow : DXWindow
    {
    }
}
