/*
 * Code-behind for the distributor wizard window: builds its view model with a reference to the
 * window, makes it the data context, and routes the wizard's Next, Finish and Cancel events to
 * view-model handlers.
 */
using System.Windows.Controls;
using Valvovo.ReplicationCore.ViewModel;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Controls;

namespace Valvovo.ReplicationCore.Views {
	/// <summary>
	/// Interaction logic for DistributorWizard.xaml
	/// </summary>
	public partial class DistributorWizard : DXWindow {
		public DistributorWizard() {
			InitializeComponent();
			DistributorWizardViewModel DistributorWizVM = new DistributorWizardViewModel(this);
			DataContext = DistributorWizVM;
			// Handlers are attached after InitializeComponent because DistributorWz is only
			// assigned by it.
			DistributorWz.Next += new NextEventHandler(DistributorWizVM.WizardNext);
			DistributorWz.Finish += new FinishEventHandler(DistributorWizVM.wizardFinish);//for Save Button
			DistributorWz.Cancel += new CancelEventHandler(DistributorWizVM.wizardCancel);
		}



	}
}
