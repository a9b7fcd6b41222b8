/*
 * Code-behind for the publisher wizard: creates its view model with the window, binds it, and
 * forwards Finish, Cancel, Next and checkbox clicks to it.
 */
using System.Windows;
using System.Windows.Controls;
using Valvovo.ReplicationCore.ViewModel;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Controls;

namespace Valvovo.ReplicationCore.Views {
	/// <summary>
	/// Interaction logic for PublisherWizard.xaml
	/// </summary>
	public partial class PublisherWizard : DXWindow {
		/// <summary>
		/// Kept as a field, unlike the local view models in the other wizards, so the checkbox
		/// click handler can reach it.
		/// </summary>
		PublisherWizardViewModel publisherWizViewModel;
		public PublisherWizard() {
			InitializeComponent();
			publisherWizViewModel = new PublisherWizardViewModel(this);
			DataContext = publisherWizViewModel;
			PublisherWz.Finish += new FinishEventHandler(publisherWizViewModel.wizardFinish);//for Save Button
			PublisherWz.Cancel += new CancelEventHandler(publisherWizViewModel.wizardCancel);
			PublisherWz.Next += new NextEventHandler(publisherWizViewModel.NextPage);
		}

		/// <summary>
		/// Handler named in the XAML; every checkbox click delegates to the view model's
		/// CheckArtical.
		/// </summary>
		private void CheckBox_Click(object sender, RoutedEventArgs e) {
			publisherWizViewModel.CheckArtical();
		}
	}
}
