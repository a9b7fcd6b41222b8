using System.Windows.Controls;

namespace Valvovo.ReplicationCore.Views {
	/// <summary>
	/// Interaction logic for JobsSummary.xaml
	/// </summary>
	public partial class JobsSummary : UserControl {
		public JobsSummary() {
			// No DataContext is set here, so it inherits from its container.
			InitializeComponent();
		}
	}
}
