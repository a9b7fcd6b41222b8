/*
 * Code-behind for the subscriber wizard window. It builds the view model with a reference to the
 * window, passes it the available subscriber count, binds it as DataContext and forwards the
 * wizard's Finish, Cancel and Next events to it. Cell validation on two grid columns is routed to
 * the view model's article checks.
 */
using Microsoft.Data.SqlClient;
using System.Windows;
using Valvovo.ReplicationCore.Models;
using Valvovo.ReplicationCore.ViewModel;
using DevExpress.Mvvm;
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.Controls;
using DevExpress.Xpf.Core;
using Microsoft.SqlServer.Management.Common;
using Microsoft.SqlServer.Management.Smo;
using Microsoft.SqlServer.Management.Smo.Agent;
using Valvovo.Net;
using Valvovo.ReplicationCore.Helper;

namespace Valvovo.ReplicationCore.Views {
    /// <summary>
    /// Interaction logic for SubsecriperWizard.xaml
    /// </summary>
    public partial class SubsecriperWizard : DXWindow {
        readonly SubsecriperWizardViewModel ViewModel;
        public SubsecriperWizard(int availableSubscriberCount) {
            InitializeComponent();
            ViewModel = new SubsecriperWizardViewModel(this);
            ViewModel.m_AvailableSubscriberCount = availableSubscriberCount;

            DataContext = ViewModel;
            SubsecriperWz.Finish += ViewModel.wizardFinish;
            SubsecriperWz.Cancel += ViewModel.wizardCancel;
            SubsecriperWz.Next += ViewModel.SubsecriperNextPage;
        }

        /// <summary>
        /// The validation arguments are not read here, so every validation event simply reruns the
        /// view model's article check.
        /// </summary>
        private void UnMarkAllArticals(object sender, GridCellValidationEventArgs e) {
            ViewModel.CheckArtical();
        }

        private void TableXML_Validate(object sender, GridCellValidationEventArgs e) {
            ViewModel.CheckArticalTypes();
        }

       
    }
}
