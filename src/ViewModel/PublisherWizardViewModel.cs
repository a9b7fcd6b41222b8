/*
 * Collects the settings for a new publication in a wizard window, then runs the publish step on a
 * background thread. The constructor fills the option lists before it subscribes to ValueMessage.
 * Each CheckedFrequencyInterval sends a ValueMessage when its Checked value is set, and the view
 * model then rebuilds the schedule's FrequencyInterval from the whole list. Wizard events drive
 * page skipping, cancel confirmation and finishing.
 */
namespace Valvovo.ReplicationCore.ViewModel
{
    #region using

    using System;
    using System.Collections.Generic;
    using DevExpress.Mvvm;
    using Models;
    using System.Linq;
    using System.Collections.ObjectModel;
    using DevExpress.Xpf.Controls;
    using System.Windows;
    using Helper;
    using System.ComponentModel;
    using System.Threading.Tasks;
    using Valvovo.Net.Interop;
    using ViewModel.Messages;
    using Valvovo.Net.Localization;
    using BaseTypes;

    #endregion

    public class PublisherWizardViewModel : ViewModelBase
    {
        public PublisherWizardViewModel(Window window)
        {
            OwnerWindow = window;
            Publisher = new PublisherModel();

            // The flag is the negation of what PublisherHelper.CheckPublisher returns for the
            // first entry of Constants.PublisherArticals.
            CoreTableIsCreated = !PublisherHelper.CheckPublisher(Constants.Constants.PublisherArticals[0]);

            // This runs before the messenger registration below, so the ValueMessages sent while
            // the interval items get Checked = false are not handled by this instance.
            InitialUploadTypes();

            // The message's own Value is ignored: every message triggers a full recount of the
            // checked days. For example, with Sunday and Friday checked, the interval is the sum
            // of those two enum values, and unchecking Friday leaves only Sunday's value.
            Messenger.Default.Register<ValueMessage>(this, e => Publisher.Schedule.FrequencyInterval =
         FrequencyIntervalList.Where(frequencyInterval => frequencyInterval.Checked)
             .Sum(frequencyInterval => (int)frequencyInterval.FrequencyIntervalEnum));
        }


        private void InitialUploadTypes()
        {
            UploadTypes = new List<string> { Localizer.GetString("ReplicationForm_Btn_Add"),
                                                 Localizer.GetString("ReplicationForm_Btn_CreateView"),
                                                 Localizer.GetString("ReplicationForm_Btn_CreateBckpArch")};

            FrequencyTypeList = new List<FrequencyType>
            {
                FrequencyType.Daily, 
                FrequencyType.Weekly,
                FrequencyType.Monthly
            };

            FrequencyIntervalList = new ObservableCollection<CheckedFrequencyInterval> 
            {
                new CheckedFrequencyInterval {FrequencyIntervalEnum = FrequencyIntervalEnum.Sunday , Checked = false},
                new CheckedFrequencyInterval {FrequencyIntervalEnum = FrequencyIntervalEnum.Monday , Checked = false},
                new CheckedFrequencyInterval {FrequencyIntervalEnum = FrequencyIntervalEnum.Tuesday , Checked = false},
                new CheckedFrequencyInterval {FrequencyIntervalEnum = FrequencyIntervalEnum.Wednesday , Checked = false},
                new CheckedFrequencyInterval {FrequencyIntervalEnum = FrequencyIntervalEnum.Thursday , Checked = false},
                new CheckedFrequencyInterval {FrequencyIntervalEnum = FrequencyIntervalEnum.Friday , Checked = false},
                new CheckedFrequencyInterval {FrequencyIntervalEnum = FrequencyIntervalEnum.Saturday , Checked = false},
            };
        }

        public Window OwnerWindow { get; set; }


        public PublisherModel Publisher
        {
            get { return GetProperty(() => Publisher); }
            set { SetProperty(() => Publisher, value); }
        }


        public List<string> UploadTypes { get; set; }

        public bool CoreTableIsCreated { get; set; }

        public bool ProgressBarVisibilty
        {
            get { return GetProperty(() => ProgressBarVisibilty); }
            set { SetProperty(() => ProgressBarVisibilty, value); }
        }

        public List<FrequencyType> FrequencyTypeList { get; set; }

        public ObservableCollection<CheckedFrequencyInterval> FrequencyIntervalList
        {
            get { return GetProperty(() => FrequencyIntervalList); }
            set { SetProperty(() => FrequencyIntervalList, value); }
        }

        /// <summary>
        /// Walking the list backwards lets a checked child mark its parent before the loop reaches
        /// that parent. If parents come before their children in the list, a whole chain is checked
        /// in a single pass.
        /// </summary>
        public void CheckArtical()
        {
            for (var i = Publisher.ValvovoArtical.Count - 1; i > 0; i--)
            {
                var art = Publisher.ValvovoArtical[i];
                if (art.Parent != Guid.Empty && art.ArticalChecked)
                {
                    Publisher.ValvovoArtical.Where(Artical => Artical.Id == art.Parent).SingleOrDefault().ArticalChecked = true;
                }
            }
        }

        /// <summary>
        /// While ExecPublishers runs on the thread pool, the progress bar stays visible. On success
        /// an info box is shown and the window is closed; on failure the progress bar is hidden and
        /// the wizard stays open.
        /// </summary>
        private async void ExecPublisher()
        {
            ProgressBarVisibilty = true;

            var result = await Task.Run(() => PublisherHelper.ExecPublishers(Publisher));

            ProgressBarVisibilty = !result;
            if (!ProgressBarVisibilty)
            {
                ValvovoMessageBox.InfoBox(Localizer.GetString("RepPubWizzard_CreateSuccess"));
                OwnerWindow.Close();
            }
            else
            {
                ProgressBarVisibilty = false;
            }
        }

        public void wizardFinish(object sender, CancelEventArgs e)
        {
            // Cancelling the finish keeps the wizard open while publishing runs, so the window is
            // closed only by ExecPublisher after a successful result.
            e.Cancel = true;
            ExecPublisher();
        }

        public void wizardCancel(object sender, CancelEventArgs e)
        {
            // The cancel goes through only when the user does not answer No to the confirmation
            // prompt.
            if (ValvovoMessageBox.WarnYesNo(Localizer.GetString("ReplicationForm_Q_Cancel")) == MessageBoxResult.No)
            {
                e.Cancel = true;
                return;
            }
            e.Cancel = false;
        }

        public void NextPage(object sender, CancelEventArgs e)
        {
            var pageIndex = ((Wizard)sender).SelectedIndex;
            if (pageIndex == 0)
            {
                // When the replication type is not ReplicationWithAgent, leaving the first page
                // jumps straight to index 2, which skips page 1.
                if (CommonMethod.GetReplicationType() != ReplicationType.ReplicationWithAgent)
                {
                    ((Wizard)sender).SelectedIndex = 2;
                }
            }
        }
    }

    public class CheckedFrequencyInterval : ModelBaseNotifier
    {
        public FrequencyIntervalEnum FrequencyIntervalEnum
        {
            get { return GetProperty(() => FrequencyIntervalEnum); }
            set { SetProperty(() => FrequencyIntervalEnum, value); }
        }

        public bool Checked
        {
            get { return GetProperty(() => Checked); }
            set
            {
                SetProperty(() => Checked, value);
                // The value sent is positive when the day is checked and negative when it is
                // unchecked. The publisher wizard's handler only uses the message as a signal to
                // recount.
                Messenger.Default.Send(new ValueMessage
                {
                    Value = Checked ? (int)FrequencyIntervalEnum : (int)FrequencyIntervalEnum * -1
                });
            }
        }
    }
}
