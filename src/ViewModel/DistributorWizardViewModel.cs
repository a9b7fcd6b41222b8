/*
 * Backs a multi-step wizard that configures a replication distributor, holding the
 * DistributorModel the wizard pages edit along with a list of two replication types. Wizard events
 * drive the flow. Moving past step index 1 checks the Windows credentials. Finish runs the field
 * checks, then a server check, then the setup steps on a background task while a progress flag is
 * raised, and closes the owner window only on success. Cancel asks the user before letting the
 * wizard close.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq.Expressions;
using System.Threading.Tasks;
using System.Windows;
using Valvovo.Net.Interop;
using Valvovo.Net.Localization;
using Valvovo.ReplicationCore.Helper;
using Valvovo.ReplicationCore.Models;
using DevExpress.Mvvm;
using DevExpress.Xpf.Controls;

namespace Valvovo.ReplicationCore.ViewModel
{
    public class DistributorWizardViewModel : ViewModelBase
    {
        public DistributorWizardViewModel(Window window)
        {
            OwnerWindow = window;
            Distributor = new DistributorModel();
            RepTypeList = new List<ReplicationType>
            {
                ReplicationType.BranchesAndType,
                ReplicationType.Types
            };
            // Runs after Distributor is created, because it writes the snapshot folder path into
            // that model.
            SetSnapFolderProperties();
        }

        private void SetSnapFolderProperties()
        {
            Distributor.SnapShotFolderPath = DistributorHelper.GetWorkingDirectory();
            WorkingDirectoryExist = Distributor.SnapShotFolderPath == string.Empty;
        }

        public Window OwnerWindow { get; set; }

        public bool ProgressBarVisibilty
        {
            get => GetProperty(() => ProgressBarVisibilty);
            set => SetProperty(() => ProgressBarVisibilty, value);
        }

        public List<ReplicationType> RepTypeList { get; set; }
        public DistributorModel Distributor { get; set; }
        
        public bool WorkingDirectoryExist { get; set; }

        public bool IsValidServer()
        {
            var repServerValidateName =
                Distributor.Server.IsValid(!string.IsNullOrWhiteSpace(Distributor.Server.ServerName),
                    Localizer.GetString(ReplicationStringTable.MissingInfoCaption),
                    ReplicationStringTable.ServerNameIsMissing);
            var repServerValidateDisplayName =
                Distributor.Server.IsValid(!string.IsNullOrWhiteSpace(Distributor.Server.DisplayName),
                    Localizer.GetString(ReplicationStringTable.MissingInfoCaption),
                    ReplicationStringTable.RepDisplayNameIsMissing);
            // Both validations are computed before this test, so both name checks always run even
            // when the first one fails.
            if (!(repServerValidateName && repServerValidateDisplayName))
            {
                return false;
            }

            if (!ServerHelper2.TestConnection(Distributor.Server))
            {
                ValvovoMessageBox.ErrOk(Localizer.GetString(ReplicationStringTable.ServerInfoIsWrong));
                return false;
            }

            return true;
        }


        [SuppressMessage("ReSharper", "AsyncConverter.AsyncMethodNamingHighlighting")]
        private async void WizardFinishAsync()
        {
            if (!IsValidServer()) return;
            ProgressBarVisibilty = true;
            // Task.Run keeps the credential check, distributor creation and table deletion off the
            // UI thread. The progress flag is raised before the await so it is visible while the
            // work runs.
            var result = await Task.Run(new Func<bool>(InsertReplicationInfo));
            // A true result lowers the flag and takes the success branch. A false result leaves it
            // raised, so the else branch lowers it before showing the error.
            ProgressBarVisibilty = !result;
            if (!ProgressBarVisibilty)
            {
                ValvovoMessageBox.InfoBox(Localizer.GetString(ReplicationStringTable.ConfigDistributorIsSuccess));
                OwnerWindow.Close();
            }
            else
            {
                ProgressBarVisibilty = false;
                ValvovoMessageBox.ErrOk(Localizer.GetString(ReplicationStringTable.ServerCredentialIsRequired));
            }
        }

        public void WizardNext(object sender, CancelEventArgs e)
        {
            var distibutorWizard = sender as Wizard;
            // A null or non-Wizard sender gives null from ?., which never equals 1, so the
            // credential check is skipped.
            if (distibutorWizard?.SelectedIndex == 1 && !CredentialValidator.ValidateCredentials(Distributor.WindowsLogin,
                    Distributor.WindowsPassword))
            {
                ValvovoMessageBox.ErrOk(Localizer.GetString(ReplicationStringTable.ServerCredentialIsRequired));
                e.Cancel = true;
            }
        }

        public void wizardFinish(object sender, CancelEventArgs e)
        {
            // The finish event is always cancelled, so the wizard never closes itself. The window
            // closes only through OwnerWindow.Close after WizardFinishAsync succeeds.
            // WizardFinishAsync is async void, so this handler returns before that work completes.
            e.Cancel = true;
            if (Distributor.RepType == ReplicationType.BranchesAndType &&
                CommonMethod.IsBrunchSystemEnabled() == false)
            {
                ValvovoMessageBox.ErrOk(Localizer.GetString(ReplicationStringTable.ErrorBranchMasterIsOff));
                return;
            }

            var snapShotValidate =
                Distributor.IsValid(CommonMethod.CheckNetWorkDirectory(Distributor.SnapShotFolderPath),
                    Localizer.GetString(ReplicationStringTable.MissingInfoCaption),
                    ReplicationStringTable.SnapShotFolderIsMissing);
            var repLoginNameValidate =
                Distributor.IsValid(!string.IsNullOrWhiteSpace(Distributor.WindowsLogin) &&
                                    Distributor.WindowsLogin.Contains("\\"),
                    Localizer.GetString(ReplicationStringTable.MissingInfoCaption),
                    ReplicationStringTable.LoginNameWrongFormat);
            var repPasswordValidate =
                Distributor.IsValid(!string.IsNullOrWhiteSpace(Distributor.WindowsPassword),
                    Localizer.GetString(ReplicationStringTable.MissingInfoCaption),
                    ReplicationStringTable.PasswordIsMissing);
            // The non-short-circuit & evaluates all three checks even after one fails, so each
            // IsValid call runs.
            if (snapShotValidate & repLoginNameValidate & repPasswordValidate)
            {
                WizardFinishAsync();
            }
        }

        public void wizardCancel(object sender, CancelEventArgs e)
        {
            var msgResult = ValvovoMessageBox.WarnYesNo(Localizer.GetString(ReplicationStringTable.CloseConfigMessage));
            // Only an explicit No keeps the wizard open. Any other result lets the close go ahead.
            if (msgResult == MessageBoxResult.No)
            {
                e.Cancel = true;
                return;
            }

            e.Cancel = false;
        }


        /// <summary>
        /// Runs on a background thread. The &amp;&amp; chain stops at the first false. For example,
        /// if the credentials fail, no distributor is created or added. The index table is deleted
        /// only after the add succeeds.
        /// </summary>
        private bool InsertReplicationInfo()
        {
            return CredentialValidator.ValidateCredentials(Distributor.WindowsLogin,
                       Distributor.WindowsPassword) && DistributorHelper.CreateDistributor(Distributor) &&
                   DistributorHelper.AddDistributor(Distributor) &&
                   CommonMethod.DeleteValvovoIndexTable();
        }
    }
}
