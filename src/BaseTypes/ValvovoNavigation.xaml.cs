using System.Windows;
using System.Windows.Controls;
using System.Runtime.CompilerServices;

namespace Valvovo.ReplicationCore.BaseTypes
{
    /// <summary>
    /// Interaction logic for ValvovoNavigation.xaml
    /// </summary>
    public partial class ValvovoNavigation : UserControl
    {
        /// <summary>
        /// سازنده پیش فرض
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ValvovoNavigation()
        {
            // Builds the children declared in the XAML; they are null before this call.
            InitializeComponent();
        }
    }
}
