/*
 * Code-behind for the subscriber edit wizard: builds a view model from the given job node, binds
 * it as the data context, and forwards the wizard's Finish, Cancel and Loaded events to it; no
 * Next handler is attached here.
 */
using System.Windows.Controls;
using Valvovo.ReplicationCore.ViewModel;
using Valvovo.ReplicationCore.ViewModel.Messages;
using DevExpress.Xpf.Controls;
using DevExpress.Xpf.Core;

namespace Valvovo.ReplicationCore.Views
{
    /// <summary>
    /// Interaction logic for EditSubsecriperWizard.xaml
    /// </summary>
    public partial class EditSubsecriperWizard : DXWindow
	{
		public EditSubsecriperWizard(JobNodeMessage jobNode)
		{
			InitializeComponent();
			EditSubsecriperWizardViewModel editSubsecriperViewModel = new EditSubsecriperWizardViewModel(jobNode);
			DataContext = editSubsecriperViewModel;
			SubsecriperWz.Finish += new FinishEventHandler(editSubsecriperViewModel.wizardFinish);//for Save Button
			SubsecriperWz.Cancel += new CancelEventHandler(editSubsecriperViewModel.wizardCancel);
            // Loaded fires once the wizard is laid out in the visual tree, so the view model's
            // handler runs against the shown wizard.
            this.SubsecriperWz.Loaded += new System.Windows.RoutedEventHandler(editSubsecriperViewModel.wizardLoaded);
		}
	
	}
}
