using System.Windows.Controls;

namespace Valvovo.ReplicationCore.Views {
	/// <summary>
	/// Interaction logic for ReplicationJobHistory.xaml
	/// </summary>
	public partial class ReplicationJobHistory : UserControl {
		public ReplicationJobHistory() {
			// No DataContext is set here, so it inherits from its container.
			InitializeComponent();
		}
	}
}
