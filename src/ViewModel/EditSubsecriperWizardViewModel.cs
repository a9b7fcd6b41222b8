/*
 * Drives a wizard that edits one replication subscriber picked from a job tree node and saves its
 * schedule when the wizard finishes. The constructor creates an empty subscriber model and fills
 * the frequency choices. It registers for ValueMessage so that the checked weekdays are folded
 * into the schedule's interval, then loads the server, database, host name and at most one package
 * from the node. The wizard control calls wizardLoaded, wizardFinish and wizardCancel.
 * wizardFinish runs saveData, which needs at least one package, stops at the first failing step
 * and keeps the wizard open on failure.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using DevExpress.Mvvm;
using Valvovo.Net.Interop;
using Valvovo.Net.Localization;
using Valvovo.ReplicationCore.Helper;
using Valvovo.ReplicationCore.Models;
using Valvovo.ReplicationCore.ViewModel.Messages;

namespace Valvovo.ReplicationCore.ViewModel
{
    /// <summary>
    /// ویویومدل ویرایش 
    /// </summary>
    public class EditSubsecriperWizardViewModel : ViewModelBase
    {
        /// <summary>
        /// سازنده
        /// </summary>
        /// <param name="jobNode">جاب انتخاب شده در درخت</param>
        public EditSubsecriperWizardViewModel(JobNodeMessage jobNode)
        {
            Subscriper = new SubscriberModel();
            // The message handler reads FrequencyIntervalList when a message arrives, so the list
            // has to exist before any ValueMessage is delivered.
            frequency();
            // Each message recomputes the interval from the whole list as the sum of the integer
            // values of every checked day, and nothing is adjusted step by step; with no day
            // checked the interval becomes 0.
            Messenger.Default.Register<ValueMessage>(this, e => Subscriper.Schedule.FrequencyInterval = FrequencyIntervalList.Where(frequencyInterval => frequencyInterval.Checked).Sum(frequencyInterval => (int)frequencyInterval.FrequencyIntervalEnum));
            initDisplay(jobNode);
        }
        private void initDisplay(JobNodeMessage e)
        {
            Subscriper.Server.ServerName = e.serverName;
            Subscriper.DataBaseName = e.subscriber;
            // The host name is looked up from the article name, server name and subscriber
            // database, not taken from the node itself.
            Subscriper.HostName = Valvovo.ReplicationCore.Helper.SubscriberHelper.GetSubscriberHostName(e.ArtcleName, e.serverName, e.subscriber);
            // SingleOrDefault returns null when no publisher article has this name and throws when
            // more than one does.
            var current = Constants.Constants.PublisherArticals.SingleOrDefault(artical => artical.Name == e.ArtcleName);
            // Without a matching article no package is added, so Packages stays empty; saveData
            // then returns false and wizardLoaded skips to step 1.
            if (current == null)
            {
                return;
            }
            // The package copies the article's settings, is marked checked with a fixed priority
            // of 75, and builds its Types from the article's type table, passing an empty string
            // when TypeTable is null.
            Subscriper.Packages.Add(new ValvovoSubsecriperArticles
            {
                Parent = current.Parent,
                Id = current.Id,
                Name = current.Name,
                PrcName = Valvovo.ReplicationCore.Constants.Constants.ApplyRepRestorePrcName,
                ArticalChecked = true,
                Priority = 75,
                HelperTable = current.HelperTable,
                OrderTable = current.OrderTable,
                IsEnable = current.IsEnable,
                AddjobConflict = current.AddjobConflict,
                Types =
                    new System.Collections.ObjectModel.ObservableCollection<ValvovoType>(
                        CommonMethod.GetValvovoTypeTable(
                            (current == null || current.TypeTable == null) ? "" : (current.TypeTable),
                            current.HelperTable, current.OrderTable, Subscriper.HostName))
            });
        }

        /// <summary>
        /// پکیج های فعال
        /// </summary>
        public SubscriberModel Subscriper
        {
            // The DevExpress GetProperty/SetProperty pair stores the value and raises
            // property-change notification when it is set.
            get { return GetProperty(() => Subscriper); }
            set { SetProperty(() => Subscriper, value); }
        }

        /// <summary>
        /// لیست فرکانس های انتخابی
        /// </summary>
        private List<FrequencyType> _frequencyTypeList;

        /// <summary>
        /// لیست فرکانس های انتخابی
        /// </summary>
        public List<FrequencyType> FrequencyTypeList
        {
            // This is a plain field with no change notification, so bindings do not see a replaced
            // list.
            get { return _frequencyTypeList; }
            set { _frequencyTypeList = value; }
        }

        /// <summary>
        /// list of frequency intervals
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<CheckedFrequencyInterval> FrequencyIntervalList
        {
            get { return GetProperty(() => FrequencyIntervalList); }
            set { SetProperty(() => FrequencyIntervalList, value); }
        }

        /// <summary>
        /// frequency interval initialize
        /// </summary>
        private void frequency()
        {
            // Only these three schedule types are offered.
            FrequencyTypeList = new List<FrequencyType>
            {
                FrequencyType.Daily,
                FrequencyType.Weekly,
                FrequencyType.Monthly
            };

            //frequency interval
            FrequencyIntervalList =
                new System.Collections.ObjectModel.ObservableCollection<CheckedFrequencyInterval>
                {
                    new CheckedFrequencyInterval
                    {
                        // All seven days start unchecked, so the interval stays 0 until a
                        // ValueMessage arrives after the user checks a day.
                        FrequencyIntervalEnum = FrequencyIntervalEnum.Sunday,
                        Checked = false
                    }, //Sunday
                    new CheckedFrequencyInterval
                    {
                        FrequencyIntervalEnum = FrequencyIntervalEnum.Monday,
                        Checked = false
                    }, //Monday
                    new CheckedFrequencyInterval
                    {
                        FrequencyIntervalEnum = FrequencyIntervalEnum.Tuesday,
                        Checked = false
                    }, //Tuesday
                    new CheckedFrequencyInterval
                    {
                        FrequencyIntervalEnum = FrequencyIntervalEnum.Wednesday,
                        Checked = false
                    }, //Wednesday
                    new CheckedFrequencyInterval
                    {
                        FrequencyIntervalEnum = FrequencyIntervalEnum.Thursday,
                        Checked = false
                    }, //Thursday
                    new CheckedFrequencyInterval
                    {
                        FrequencyIntervalEnum = FrequencyIntervalEnum.Friday,
                        Checked = false
                    }, //Friday
                    new CheckedFrequencyInterval
                    {
                        FrequencyIntervalEnum = FrequencyIntervalEnum.Saturday,
                        Checked = false
                    } //Saturday
                };
        }

        /// <summary>
        /// Saving edited Subscriber information to database
        /// </summary>
        /// <returns>false: if saving failed</returns>
        private bool saveData()
        {
            // Only the first package is used, both for the publication name and for the helper
            // type table.
            const int Index = 0;
            if (Subscriper.Packages.Count == 0)
            {
                return false;
            }
            // The full server record is reloaded by name; Single throws when zero or several
            // servers match, and the exception leaves wizardFinish without returning false.
            Subscriper.Server = Helper.ServerHelper2.GetSerevrList().Single(e => e.ServerName == Subscriper.Server.ServerName);

            // The publisher credentials come from the reloaded server record and not from anything
            // edited in the wizard.
            Subscriper.Schedule.PublisherLogin = Subscriper.Server.ServerLogin;
            Subscriper.Schedule.PublisherPassword = Subscriper.Server.ServerPassword;
            // A SQLSERVER authentication type maps to SQL Server authentication, and every other
            // value maps to Windows authentication.
            Subscriper.Schedule.PublisherSecurityMode = (Subscriper.Server.DbAuthen == ServerModel.DbAuthenType.SQLSERVER) ? SecurityMode.SQLServerAuthentication : SecurityMode.WindowsAuthentication;
            Subscriper.Schedule.Publication = Subscriper.Packages[Index].Name;
            // The replication job runs under the distributor's Windows account.
            var distRow = Valvovo.ReplicationCore.Helper.DistributorHelper.GetDistributorServer();
            Subscriper.Schedule.JobLogin = distRow.WindowsLogin;
            Subscriper.Schedule.JobPassword = distRow.WindowsPassword;

            // The schedule is updated first; if that fails, the helper type table is not touched.
            if (!ReplicationScheduleHelper.UpdateReplicationScheduleSubscription(Subscriper.Schedule, Subscriper.Server.ServerName, Subscriper.DataBaseName, Valvovo.Net.App.FileInfo.DatabaseName))
            {
                return false;
            }
            // The helper types are saved only for transactional replication; the count check
            // always passes here because of the earlier guard.
            if (CommonMethod.GetReplicationType() == ReplicationType.Transactional && Subscriper.Packages.Count > 0)
            {
                // Only the ids of checked types are sent, so types with ids 3 and 5 checked and 7
                // unchecked give the list [3, 5].
                if (!CommonMethod.SaveValvovoHelperTypeTable(Subscriper.Packages[Index].HelperTable, Subscriper.HostName,
                    Subscriper.Packages[Index].Types.Where(t => t.Checked).Select(t => t.TypeId).ToList()))
                {
                    return false;
                }
            }

            return true;
        }
        /// <summary>
        /// onFinish event for saving edited Subscriber
        /// </summary>
        public void wizardFinish(object sender, CancelEventArgs e)
        {
            // Setting Cancel to true keeps the wizard open so the user can correct the input and
            // try again.
            if (!saveData())
            {
                e.Cancel = true;
                return;
            }

            // The success message is shown before the wizard is allowed to close.
            ValvovoMessageBox.InfoBox(Localizer.GetString(Valvovo.ReplicationCore.Constants.Messages.SEDITED, null));
            e.Cancel = false;
        }
        /// <summary>
        /// OnCancel event for cancel caption
        /// </summary>
        public void wizardCancel(object sender, CancelEventArgs e)
        {
            // Answering No keeps the wizard open; any other result lets it close.
            if (ValvovoMessageBox.WarnYesNo(Localizer.GetString(Valvovo.ReplicationCore.Constants.Messages.CANCELCAPTION, null)) == MessageBoxResult.No)
            {
                e.Cancel = true;
                return;
            }
            e.Cancel = false;
        }

        public void wizardLoaded(object sender, RoutedEventArgs e)
        {
            // The as-cast gives null when the sender is not a DevExpress Wizard, and reading
            // SelectedIndex then throws.
            int selectedIndex = (sender as DevExpress.Xpf.Controls.Wizard).SelectedIndex;
            if (selectedIndex == 0)
            {
                // When the first step has nothing to show, because there is no package or the
                // first package has no types, the wizard jumps to index 1.
                if (Subscriper.Packages.Count == 0 || Subscriper.Packages[0].Types.Count == 0)
                {
                    (sender as DevExpress.Xpf.Controls.Wizard).SelectedIndex = 1;
                }
            }
        }
    }
}
