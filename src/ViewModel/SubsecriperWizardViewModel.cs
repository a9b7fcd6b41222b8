/*
 * Backs a multi-page wizard that builds a SubscriberModel for a new subscription. The constructor
 * loads branches, servers and schedule choices, and recalculates the schedule's day interval
 * whenever a ValueMessage arrives. Choosing a server loads that server's database list and then
 * runs SelectionChanged, which looks up the host name for the chosen database. Depending on the
 * replication type, it may also lock branch selection. The wizard's page, finish and cancel events
 * validate that shared Subscriper model, load its packages when page 1 is left, and run the
 * subscription on finish only while the subscriber limit is not reached.
 */
using Valvovo.ReplicationCore.Helper;
using Valvovo.ReplicationCore.Helper.SqlDataHelper;
using Valvovo.ReplicationCore.Models;
using DevExpress.Mvvm;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using Valvovo.Net.Interop;
using Valvovo.Net.Localization;
using System.Linq;

namespace Valvovo.ReplicationCore.ViewModel
{
    public class SubsecriperWizardViewModel : ViewModelBase
    {
        /// <summary>
        /// Upper limit checked in wizardFinishInternal: finishing is refused when the existing
        /// subscriber count is at or above it, e.g. a limit of 5 with 5 existing subscribers blocks
        /// the wizard.
        /// </summary>
        public int m_AvailableSubscriberCount { get; set; }
        #region Private Property
        private Window m_OwnerWindow;
        private List<FrequencyType> m_FrequencyTypeList;
        private List<Tuple<string, string>> m_Branches;
        private List<ServerModel> m_Servers;
        private DelegateCommand m_SelectionChangedCommand;
        #endregion

        #region Constructor
        /// <summary>
        /// Subscriper is created first because later steps in the constructor set its defaults, and
        /// the message handler reads it each time a message arrives.
        /// </summary>
        public SubsecriperWizardViewModel(Window window)
        {
            Subscriper = new SubscriberModel();
            
            // Branch controls are shown only for the BranchesAndType replication type.
            BrancheVisibility = CommonMethod.GetReplicationType() == ReplicationType.BranchesAndType;

            Branches = new List<Tuple<string, string>>
      (
        CommonMethod.GetAllBranches()
      );

            Servers = new List<ServerModel>
      (
        ServerHelper2.GetSerevrList()
      );

            Databases = new ObservableCollection<string>();

            FrequencyTypeList = new List<FrequencyType>
            {
                FrequencyType.Daily,
                FrequencyType.Weekly,
                FrequencyType.Monthly
            };

            // All seven days start unchecked, so a new schedule's interval sums to 0 until a day
            // is ticked.
            FrequencyIntervalList =
              new ObservableCollection<CheckedFrequencyInterval>
              {
                  new CheckedFrequencyInterval
                  {
                      FrequencyIntervalEnum = FrequencyIntervalEnum.Sunday,
                      Checked = false

                  }
                  ,
                  new CheckedFrequencyInterval
                  {
                      FrequencyIntervalEnum = FrequencyIntervalEnum.Monday,
                      Checked = false

                  },
                  new CheckedFrequencyInterval
                  {
                      FrequencyIntervalEnum = FrequencyIntervalEnum.Tuesday,
                      Checked = false

                  }
                  ,
                  new CheckedFrequencyInterval
                  {
                      FrequencyIntervalEnum = FrequencyIntervalEnum.Wednesday,
                      Checked = false

                  }
                  ,
                  new CheckedFrequencyInterval
                  {
                      FrequencyIntervalEnum = FrequencyIntervalEnum.Thursday,
                      Checked = false

                  }
                  ,
                  new CheckedFrequencyInterval
                  {
                      FrequencyIntervalEnum = FrequencyIntervalEnum.Friday,
                      Checked = false

                  }
                  ,
                  new CheckedFrequencyInterval
                  {
                      FrequencyIntervalEnum = FrequencyIntervalEnum.Saturday,
                      Checked = false

                  }
              };

            // Any ValueMessage triggers the recalculation, and its contents are never read. The
            // interval is the sum of the checked days' enum values; ticking Monday and Friday
            // gives (int)Monday + (int)Friday.
            Messenger.Default.Register<Messages.ValueMessage>(this, e => Subscriper.Schedule.FrequencyInterval = FrequencyIntervalList.Where(frequencyInterval => frequencyInterval.Checked).Sum(frequencyInterval => (int)frequencyInterval.FrequencyIntervalEnum));

            SelectionChangedCommand = new DelegateCommand(() => SelectionChanged());

            BrancheEnable = true;

            OwnerWindow = window;

            // Defaults: the wizard starts in create-new-database mode, which makes a file name
            // mandatory on page 1, and SyncType is set to false.
            Subscriper.IsNewDatabase = true;
            Subscriper.SyncType = false;
        }
        #endregion

        #region Public Property

        public Window OwnerWindow
        {
            get { return m_OwnerWindow; }
            set { m_OwnerWindow = value; }
        }

        /// <summary>
        /// The setter stores the id and then resolves it to a ServerModel. It rebuilds Databases
        /// from that server, using Windows authentication when DbAuthen is WINDOWS, and then
        /// refreshes host and branch state.
        /// </summary>
        public Guid SelectedServer
        {
            get { return GetProperty(() => SelectedServer); }
            set
            {
                SetProperty(() => SelectedServer, value);
                // Single throws if no server, or more than one server, has this id.
                Subscriper.Server = Servers.Single(x => x.ServerId == value);

                var connection = new ValvovoConnection(Subscriper.Server.ServerName,
                    Subscriper.Server.ServerLogin,
                    Subscriper.Server.ServerPassword,
                    Subscriper.Server.DbAuthen == ServerModel.DbAuthenType.WINDOWS);

                // A new collection is assigned rather than filled in place, so bindings are
                // notified through SetProperty.
                Databases = new ObservableCollection<string>(CommonMethod.GetValvovoDatabases(connection));
                SelectionChanged();
            }
        }
        public SubscriberModel Subscriper
        {
            get { return GetProperty(() => Subscriper); }
            set { SetProperty(() => Subscriper, value); }
        }

        public bool BrancheVisibility
        {
            get { return GetProperty(() => BrancheVisibility); }
            set { SetProperty(() => BrancheVisibility, value); }
        }

        public bool BrancheEnable
        {
            get { return GetProperty(() => BrancheEnable); }
            set { SetProperty(() => BrancheEnable, value); }
        }

        /// <summary>
        /// These lists use plain fields without change notification; they are filled once in the
        /// constructor, and a later replacement would not update bindings.
        /// </summary>
        public List<FrequencyType> FrequencyTypeList
        {
            get { return m_FrequencyTypeList; }
            set { m_FrequencyTypeList = value; }
        }

        public List<Tuple<string, string>> Branches
        {
            get { return m_Branches; }
            set { m_Branches = value; }
        }

        public List<ServerModel> Servers
        {
            get { return m_Servers; }
            set { m_Servers = value; }
        }

        public ObservableCollection<string> Databases
        {
            get { return GetProperty(() => Databases); }
            set { SetProperty(() => Databases, value); }
        }

        public DelegateCommand SelectionChangedCommand
        {
            get { return m_SelectionChangedCommand; }
            set { m_SelectionChangedCommand = value; }
        }

        #endregion

        #region Private Method

        /// <summary>
        /// This method requires Subscriper.Server to be set, because it reads ServerName
        /// immediately. It does nothing while no database is chosen, or when the replication type
        /// is neither BranchesAndType nor Types.
        /// </summary>
        private void SelectionChanged()
        {
            string publisher = Subscriper.Server.ServerName;

            if (CommonMethod.GetReplicationType() == ReplicationType.BranchesAndType)
            {
                if (Subscriper.DataBaseName != null)
                {
                    // When CheckSubscriber returns true, branch selection is disabled and the host
                    // name is fetched instead of being entered.
                    BrancheEnable = !SubscriberHelper.CheckSubscriber(Constants.Constants.SubsecriberLocalizationKey, publisher, Subscriper.DataBaseName);
                    if (!BrancheEnable)
                    {
                        Subscriper.HostName = SubscriberHelper.GetSubscriberHostName(Constants.Constants.SubsecriberLocalizationKey, publisher, Subscriper.DataBaseName);
                    }
                }
            }
            else if (CommonMethod.GetReplicationType() == ReplicationType.Types)
            {
                if (Subscriper.DataBaseName != null)
                {
                    // For the Types replication type, the host name is always fetched once a
                    // database is chosen.
                    Subscriper.HostName = SubscriberHelper.GetSubscriberHostName(Constants.Constants.SubsecriberLocalizationKey, publisher, Subscriper.DataBaseName);
                }
            }

        }

        public ObservableCollection<CheckedFrequencyInterval> FrequencyIntervalList
        {
            get { return GetProperty(() => FrequencyIntervalList); }
            set { SetProperty(() => FrequencyIntervalList, value); }
        }

        /// <summary>
        /// Marks the parent of every checked child package as checked. The loop makes a single
        /// pass, so propagation over several levels depends on list order: a parent checked after
        /// it was already visited does not mark its own parent until the next call.
        /// </summary>
        public void CheckArtical()
        {
            foreach (var art in Subscriper.Packages)
            {
                if (art.Parent != Guid.Empty)
                {
                    if (art.ArticalChecked)
                    {
                        var parent = Subscriper.Packages.Where(Artical => Artical.Id == art.Parent).SingleOrDefault();
                        parent.ArticalChecked = true;
                    }
                }
            }
        }

        /// <summary>
        /// Calls RaisTypesChanged only on packages that have at least one type.
        /// </summary>
        public void CheckArticalTypes()
        {
            foreach (ValvovoSubsecriperArticles subscriber in Subscriper.Packages)
            {
                if (subscriber.Types.Count > 0)
                {
                    subscriber.RaisTypesChanged();
                }
            }
        }

        /// <summary>
        /// The limit check runs before ExecSubscriber, so no subscription is executed once the
        /// limit is reached. The method returns true only if both steps pass.
        /// </summary>
        private bool wizardFinishInternal()
        {
            // Raise Error and cancel if a new subscription will exceed the availabe subscription count
            if (m_AvailableSubscriberCount <= SubscriberHelper.GetSubscribersCount())
            {
                ValvovoMessageBox.ErrOk(Localizer.GetString(Constants.Constants.ExceedSubscribersCountLocalizationKey));
                return false;
            }

            // Stop if the subscription process failed
            if (!SubscriberHelper.ExecSubscriber(OwnerWindow, Subscriper))
            {
                return false;
            }
            return true;

        }

        #endregion

        #region Class Event

        /// <summary>
        /// Setting Cancel to true cancels the finish; a success message is shown only when the
        /// subscription ran.
        /// </summary>
        public void wizardFinish(object sender, CancelEventArgs e)
        {
            if (wizardFinishInternal())
            {
                ValvovoMessageBox.InfoBox(Localizer.GetString(Constants.Constants.ExecutedSuccessfullyLocalizationKey));
                e.Cancel = false;
            }
            else
            {
                e.Cancel = true;
            }
        }
        public void wizardCancel(object sender, CancelEventArgs e)
        {
            // Only a No answer cancels; any other result lets the cancel go ahead.
            if (ValvovoMessageBox.WarnYesNo(Localizer.GetString(Constants.Constants.Msg_Exit_Wizard)) == MessageBoxResult.No)
                e.Cancel = true;
            else
            {
                e.Cancel = false;
            }
        }
        /// <summary>
        /// Acts only when leaving page index 1, and every other page passes through unchecked.
        /// Checks run in a fixed order, and the first one that fails shows its error, cancels the
        /// move and returns: required fields, then the connection test, then the database check
        /// that matches the mode.
        /// </summary>
        public void SubsecriperNextPage(object sender, CancelEventArgs e)
        {
            int currentIndex = ((DevExpress.Xpf.Controls.Wizard)sender).SelectedIndex;

            //subscribtion type 
            if (currentIndex == 1)
            {
                bool serverSelected = Subscriper.Server.ServerName != string.Empty;
                bool dbSelected = Subscriper.DataBaseName != string.Empty && Subscriper.DataBaseName != null;
                // Defaults to true so that an existing database needs no file name.
                bool fileSelected = true;

                if (Subscriper.IsNewDatabase)
                {
                    fileSelected = Subscriper.FileName != string.Empty && Subscriper.FileName != null;
                }

                // A host name is required only for the BranchesAndType replication type.
                bool hostAdded = CommonMethod.GetReplicationType() == ReplicationType.BranchesAndType
                    ? Subscriper.HostName != null
                    : true;

                if (!serverSelected || !dbSelected || !hostAdded || !fileSelected)
                {
                    ValvovoMessageBox.ErrOk(Localizer.GetString(Constants.Constants.Msg_Select_Server_Database));
                    e.Cancel = true;
                    return;
                }

                if (!ServerHelper2.TestConnection(Subscriper.Server))
                {
                    ValvovoMessageBox.ErrOk(Localizer.GetString(Constants.Constants.Msg_No_DB_Found));
                    e.Cancel = true;
                    return;
                }

                // In new-database mode the name must not already exist on the server; otherwise
                // the existing database must pass the version check.
                if (Subscriper.IsNewDatabase && CommonMethod.CheckDatabaseExists(Subscriper.Server, Subscriper.DataBaseName))
                {
                    ValvovoMessageBox.ErrOk(Localizer.GetString("DBNameExists"));
                    e.Cancel = true;
                    return;
                }

                if (!Subscriper.IsNewDatabase && !CommonMethod.CheckSubscriberDbVersion(Subscriper.Server, Subscriper.DataBaseName))
                {
                    ValvovoMessageBox.ErrOk(Localizer.GetString("InvalidDBVersionLocalizationKey"));
                    e.Cancel = true;
                    return;
                }

                //skip second page in case of article transaction
                if (CommonMethod.GetReplicationType() == ReplicationType.BranchesAndType)
                    ((DevExpress.Xpf.Controls.Wizard)sender).SelectedIndex = 3;

                // Packages are replaced with a new collection from the publisher on every
                // successful pass through page 1, using the host, server and database chosen
                // above.
                Subscriper.Packages =
          new ObservableCollection<ValvovoSubsecriperArticles>
          (PublisherHelper.GetPublisherArticals(
            Subscriper.HostName,
            Subscriper.Server.ServerName,
            Subscriper.DataBaseName
          ));
            }
        }
        #endregion
    }
}
