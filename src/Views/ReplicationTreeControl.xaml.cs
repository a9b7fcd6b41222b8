using System.Windows.Controls;

namespace Valvovo.ReplicationCore.Views {
	/// <summary>
	/// Interaction logic for ReplicationTreeControl.xaml
	/// </summary>
	public partial class ReplicationTreeControl : UserControl {
		public ReplicationTreeControl() {
			// No DataContext is set here, so it inherits from its container.
			InitializeComponent();
		}
	}
}
