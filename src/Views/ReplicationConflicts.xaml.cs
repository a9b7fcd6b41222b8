using System.Windows.Controls;
namespace Valvovo.ReplicationCore.Views {
	/// <summary>
	/// Interaction logic for ReplicationConflicts.xaml
	/// </summary>
	public partial class ReplicationConflicts : UserControl {
		public ReplicationConflicts() {
			// No DataContext is set here, so it inherits from its container.
			InitializeComponent();
		}
	}
}
