/*
 * Backs a ribbon window for managing database replication. It turns ribbon actions into DevExpress
 * commands, opens modal wizards owned by the window, and runs, stops or deletes replication jobs,
 * publishers and subscribers through helper classes. Three flags (publication found, distributor
 * found, merge subscriptions restorable) drive whether commands can execute; CheckAfterRefresh
 * recomputes them. The messenger delivers the selected tree node and job node into ServerDetails
 * and JobNode. Most actions end with Refresh, which clears the selection, broadcasts a refresh,
 * recomputes the flags and clears ProssingStart, so the user must select a node again after each
 * action.
 */
using Valvovo.Net;
using Valvovo.Net.Data;
using Valvovo.Net.Interop;
using Valvovo.Net.Localization;
using Valvovo.ReplicationCore.Helper;
using Valvovo.ReplicationCore.Models;
using Valvovo.ReplicationCore.Views;
using DevExpress.Mvvm;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using Valvovo.ReplicationCore.Constants;
using System.Windows;
using System.Runtime.CompilerServices;

namespace Valvovo.ReplicationCore.ViewModel
{
    /// <summary>
    /// Bindable values are kept by the ViewModelBase GetProperty/SetProperty store. Setting them
    /// through SetProperty raises change notification, which is what keeps the bound controls and
    /// command states in step.
    /// </summary>
    public class ReplicationMangerWndViewModel : ViewModelBase
    {
        /// <summary>
        /// Main app's window.
        /// </summary>
        private DevExpress.Xpf.Ribbon.DXRibbonWindow _Window;
        /// <summary>
        /// Owner of every wizard dialog opened here and the window closed by CloseReplication. It
        /// is not checked for null, so it must be set before any of those commands run.
        /// </summary>
        public DevExpress.Xpf.Ribbon.DXRibbonWindow m_Window
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _Window;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _Window = value;
            }
        }
        /// <summary>
        /// Number of subscribers that can still be added.
        /// </summary>
        private int _AvailableSubscriberCount;
        
        /// <summary>
        /// Passed unchanged to the subscriber wizard each time it opens; nothing in this class
        /// decrements it after a subscriber is added.
        /// </summary>
        public int m_AvailableSubscriberCount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _AvailableSubscriberCount;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _AvailableSubscriberCount = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ReplicationMangerWndViewModel(DevExpress.Xpf.Ribbon.DXRibbonWindow wnd, int availableSubscriberCount)
        {
            // The window and count are stored first because later commands read them.
            m_Window = wnd;
            m_AvailableSubscriberCount = availableSubscriberCount;
            // The flags are computed before the commands are created, so CanExecute reflects the
            // real server state from the first query rather than the field defaults of true.
            CheckAfterRefresh();

            // Initiate Commands
            InitiCommand();

            // Register messages.
            Initi();

            // Initiate Notification Panel.
            InitiList();
        }

        
        /// <summary>
        /// Pairs each ribbon action with its CanExecute guard. Refresh, CloseNotificationPanel,
        /// CloseReplication and the parameterized style, touch and layout commands have no guard,
        /// so they can always execute.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitiCommand()
        {
            // Server Details
            ServerCommand = new DelegateCommand(ShowServer, CanShowServer);

            // Setup Distributor
            DistributorCommand = new DelegateCommand(ShowDistributor, CanShowDistributor);

            // Restore all merge swubscription
            RestoreMergeSubscriptionCommand = new DelegateCommand(RestoreAllMergeSubscription, CanRestoreAllMergeSubscription);

            // Run Refresh Command
            RefreshCommand = new DelegateCommand(Refresh);

            // The new pubsbsc wizard.
            PublisherCommand = new DelegateCommand(ShowPublisher, CanShowPublisher);
            // Subscriber creation is allowed only once a publication exists. Server saving is
            // allowed only while a server node is selected.
            SubsecriperCommand = new DelegateCommand(ShowSubsecriper, CanShowSubsecriper);
            SaveServerCommand = new DelegateCommand(SaveSelectedServer, CanSaveServer);

            // Handle Distributor
            DeleteDistributorCommand = new DelegateCommand(DeleteDistributor, CanDeleteDistributor);

            // Job Monitoring
            RunJobCommand = new DelegateCommand(RunJob, IsJobNodeSelected);
            // Enabled for any selected node, but RunJobSub acts only on subscriber nodes and does
            // nothing for other types.
            RunJobCommandSub = new DelegateCommand(RunJobSub, IsJobNodeSelected);
            RunAllJobCommand = new DelegateCommand(RunAllJob, IsJobNodeSelected);

            // Panel Message
            CloseNotificationPanelCommand = new DelegateCommand(CloseNotificationPanel);
            DeletePublisherCommand = new DelegateCommand(DeletePublisher, IsJobNodeSelected);
            DeleteSubsecriperCommand = new DelegateCommand(DeleteSubsecriper, IsJobNodeSelected);
            CloseReplicationCommand = new DelegateCommand(CloseReplication);
            EditSubsecriperCommand = new DelegateCommand(EditSubsecriper, IsJobNodeSelected);
            // canStopJob is computed when a job node is selected and cleared by StopJob, so
            // stopping the same job twice needs a fresh selection.
            StopJobCommand = new DelegateCommand(StopJob, StopJobCommandCanExecute);

            // Handle Ribbon style change
            ChangeRibbonStyleCommand = new DelegateCommand<DevExpress.Xpf.Ribbon.RibbonStyle>(ChangeRibbonStyle);
            // Touch mode change
            ChangeTouchModeCommand = new DelegateCommand<bool>(ChangeTouchMode);

            // Handle Layout Save Load
            SaveLayoutManagerCommand = new DelegateCommand<DevExpress.Xpf.Docking.DockLayoutManager>(SaveLayoutManager);
            ResetLayoutManagerCommand = new DelegateCommand(ResetLayoutManager);

            // Handle Properties show or hide
            PropertiesCommand = new DelegateCommand(Properties);

        }

        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool CanSaveServer()
        {
            // SaveSelectedServer dereferences ServerDetails without a check, so this guard is what
            // prevents a null access. Refresh nulls ServerDetails, which disables saving until a
            // server node is selected again.
            return ServerDetails != null;
        }

        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool CanShowServer()
        {
            // A server can only be added once a distributor exists.
            return _isDistributorFound;
        }

        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool StopJobCommandCanExecute()
        {
            // Reflects the last job-node selection or stop. It is not refreshed on a timer, so it
            // can go stale while a job finishes.
            return canStopJob;
        }

        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool CanShowPublisher()
        {
            // Publishing also requires an existing distributor.
            return _isDistributorFound;
        }

        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool CanShowSubsecriper()
        {
            // A subscriber needs an existing publication.
            return _isPublicationFound;
        }

        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool CanShowDistributor()
        {
            // This is the inverse of the distributor checks used by ShowServer, ShowPublisher and
            // DeleteDistributor. The distributor wizard is therefore enabled exactly when those
            // three are disabled.
            return !_isDistributorFound;
        }

        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool CanRestoreAllMergeSubscription()
        {
            return _canRestoreMergeSubscription;
        }

        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool CanDeleteDistributor()
        {
            // Deleting is allowed only when a distributor was detected at the last refresh.
            return _isDistributorFound;
        }

        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool IsJobNodeSelected()
        {
            // Every job, publisher and subscriber handler reads JobNode members directly, so this
            // non-null check is their only protection.
            return JobNode != null;
        }

        
        /// <summary>
        /// Subscribes this instance as recipient on the default messenger. Tree selections and
        /// keep-alive messages then arrive as calls to the private handlers below.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Initi()
        {
            //Register Messege to Receive Node Selected and more.
            Messenger.Default.Register<Messages.NodeMessage>(this, (e) => NodeSelectedMessge(e));
            Messenger.Default.Register<Messages.JobNodeMessage>(this, (e) => JobNodeSelectedMessge(e));
            Messenger.Default.Register<Messages.ReplicationKeepAliveMessage>(this, (e) => CheckKeepAliveMessage(e));

            // Starting width for the property grid, in device-independent pixels. The first call
            // to Properties turns visibility from false to true and applies these 250 pixels.
            _preservedPropertyGridWidth = new System.Windows.GridLength(250);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void InitiList()
        {
            // Must run before any AddNotification call, since AddNotification inserts into this
            // collection.
            Notifications = new ObservableCollection<string>();
            // Every insert or clear re-raises the property named by the constant, so the bound
            // "more" text updates along with the count.
            Notifications.CollectionChanged += (e, o) => RaisePropertyChanged(LocalStrings.PropertyNotificationsMoreText);
        }

        //-----------------------------------------Binding-----------------------
        // Properties
        public Messages.JobNodeMessage JobNode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return GetProperty(() => JobNode); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { SetProperty(() => JobNode, value); }
        }
        /// <summary>
        /// Set true before long operations and set false at the end of Refresh. An operation that
        /// never calls Refresh leaves it set.
        /// </summary>
        public bool ProssingStart
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return GetProperty(() => ProssingStart); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { SetProperty(() => ProssingStart, value); }
        }        

        /// <summary>
        /// Bound width of the property grid column. The visibility setter swaps it between the
        /// saved width and zero.
        /// </summary>
        public GridLength PropertyGridWidth
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return GetProperty(() => PropertyGridWidth); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { SetProperty(() => PropertyGridWidth, value); }
        }

        /// <summary>
        /// Remembers the last visible width, so showing the grid again restores the size the user
        /// left it at.
        /// </summary>
        private GridLength _preservedPropertyGridWidth;

        /// <summary>
        /// Toggling visibility also resizes the grid column. Hiding with a width of 320 stores 320
        /// and sets the width to 0; showing again restores 320.
        /// </summary>
        public bool IsServerProparetyVisible
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return GetProperty(() => IsServerProparetyVisible); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // The width is changed before the visibility flag is stored, so both bindings
                // update in the same setter call.
                if (value)
                {
                    PropertyGridWidth = _preservedPropertyGridWidth;
                }
                else
                {
                    _preservedPropertyGridWidth = PropertyGridWidth;
                    PropertyGridWidth = new GridLength(0);
                }
                SetProperty(() => IsServerProparetyVisible, value);
            }
        }

        /// <summary>
        /// Selected server node, set by NodeSelectedMessge and cleared by Refresh.
        /// </summary>
        public ServerModel ServerDetails
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return GetProperty(() => ServerDetails); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { SetProperty(() => ServerDetails, value); }
        }

        public ObservableCollection<string> Notifications
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return GetProperty(() => Notifications); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { SetProperty(() => Notifications, value); }
        }

        /// <summary>
        /// Text for the notification panel header. With 3 notifications it formats the plural
        /// resource with 3. With 1 or 0 notifications it returns the singular resource unchanged.
        /// </summary>
        public string NotificationsMoreText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Notifications.Count>1)
                {
                    return string.Format(Localizer.GetString(LocalStrings.NotificationMoreThanOne),Notifications.Count);
                }
                return Localizer.GetString(LocalStrings.NotificationOnlyOne);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddNotification(string e)
        {
            // Newest first: inserting at index 0 keeps the latest message at the top. The argument
            // is a resource key, not display text, because it is localized here.
            Notifications.Insert(0, Localizer.GetString(e));
            // Raises the property named by the text constant in addition to the count-driven
            // update from CollectionChanged.
            RaisePropertyChanged(LocalStrings.PropertyNotificationsText);
        }



        /// <summary>
        /// Check if the app in touch mode or not.
        /// </summary>
        public bool IsTouchEnabled
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return App.IsTouchEnabled; }
            // The setter ignores its value and only raises change notification. App.IsTouchEnabled
            // must therefore already hold the new value, as ChangeTouchMode ensures.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { RaisePropertiesChanged(LocalStrings.PropertyIsTouchModeEnabled); }
        }

        // Commands
        public DelegateCommand SubsecriperCommand
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        /// <summary>
        /// Like the other command properties, these are assigned once in InitiCommand and read by
        /// the ribbon bindings.
        /// </summary>
        public DelegateCommand ServerCommand
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        public DelegateCommand RestoreMergeSubscriptionCommand
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        public DelegateCommand PublisherCommand
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        public DelegateCommand RefreshCommand
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        public DelegateCommand DistributorCommand
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        public DelegateCommand SaveServerCommand
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        public DelegateCommand DeleteDistributorCommand
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        public DelegateCommand RunJobCommand
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        public DelegateCommand RunJobCommandSub
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        public DelegateCommand RunAllJobCommand
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        public DelegateCommand CloseNotificationPanelCommand
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        public DelegateCommand DeletePublisherCommand
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        public DelegateCommand DeleteSubsecriperCommand
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        public DelegateCommand CloseReplicationCommand
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        public DelegateCommand EditSubsecriperCommand
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        public DelegateCommand StopJobCommand
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public DelegateCommand<bool> ChangeTouchModeCommand
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public DelegateCommand<DevExpress.Xpf.Docking.DockLayoutManager> SaveLayoutManagerCommand
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public DelegateCommand ResetLayoutManagerCommand
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public DelegateCommand<DevExpress.Xpf.Ribbon.RibbonStyle> ChangeRibbonStyleCommand
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public DelegateCommand PropertiesCommand
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>
        /// Show Add Server Wizard.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ShowServer()
        {
            // The dialog is modal, so Refresh runs only after it closes, whatever the user did in
            // it.
            ServerCard win = new ServerCard();
            win.Owner = m_Window;
            win.ShowDialog();
            Refresh();
        }


        /// <summary>
        /// Show Add Distributor Wizard.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ShowDistributor()
        {
            // When a distributor is created, the following Refresh flips the distributor flag,
            // which disables this command and enables the dependent ones.
            DistributorWizard win = new DistributorWizard();
            win.Owner = m_Window;
            win.ShowDialog();
            Refresh();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RestoreAllMergeSubscription()
        {
            // Refresh clears this processing flag again at its end.
            ProssingStart = true;
            // Success is decided by the helper's return value. A false result shows an error box,
            // but the refresh still runs.
            bool isOk = RestoreMergeReplication.AddMergePublication();
            if (!isOk)
            {
                ValvovoMessageBox.ErrOk(Localizer.GetString(LocalStrings.PendingSubscribersNoConflict));
            }
            Refresh();
        }

        

        [MethodImpl(MethodImplOptions.NoInlining)]
        public async void Refresh()
        {
            // Clearing the selection first disables every JobNode-gated command and server saving
            // until a node is selected again.
            JobNode = null;
            ServerDetails = null;
            try
            {
                // Sends the cleared JobNode, typed as a JobNodeMessage, then a RefreshMessage so
                // the tree views reload.
                Messenger.Default.Send(this.JobNode);
                Messenger.Default.Send(new Messages.RefreshMessage() { Refresh = true });
            }
            catch (Exception ex)
            {
                // Any exception from the two sends is packaged with the assembly and process and
                // uploaded as a crash report instead of being rethrown.
                var crashLog = new ValvovoLogging.Model.CrashLog(ex, System.Reflection.Assembly.GetExecutingAssembly(), System.Diagnostics.Process.GetCurrentProcess(), "PublisherSubscriber", Valvovo.Net.Interop.ValvovoApi.GetVelmetixInstance());
                var crashService = new ValvovoLogging.Service.CrashReportService();
                // This await is why the method is async void. On the exception path, the flag
                // check and the reset of ProssingStart run only after the upload completes, after
                // Refresh has already returned to its caller.
                await crashService.UploadCrash(crashLog, string.Empty);
            }
            CheckAfterRefresh();
            ProssingStart = false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CheckAfterRefresh()
        {
            // Each flag comes from a separate helper query. Their results decide which wizard and
            // delete commands are enabled.
            _isPublicationFound = CommonMethod.CheckHashPublication();
            _isDistributorFound = DistributorHelper.CheckValvovoDistributor();
            _canRestoreMergeSubscription = RestoreMergeSubscription.CheckRestoreMergeSubscription();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ShowPublisher()
        {
            // Publisher creation follows the same modal-then-refresh pattern as the other wizards.
            PublisherWizard win = new PublisherWizard();
            win.Owner = m_Window;
            win.ShowDialog();
            Refresh();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ShowSubsecriper()
        {
            // The subscriber wizard receives the remaining subscriber count supplied at
            // construction.
            SubsecriperWizard win = new SubsecriperWizard(m_AvailableSubscriberCount);
            win.Owner = m_Window;
            win.ShowDialog();
            Refresh();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SaveSelectedServer()
        {
            // Empty input produces an error notification. When SetEditedServer returns false, no
            // notification is added at all, and in neither case does the view refresh.
            if (ServerDetails.CheckInputIsNotEmpty())
            {
                if (ServerDetails.SetEditedServer())
                {
                    AddNotification(LocalStrings.NotificationSavedCustomerServer);
                }
            }
            else
            {
                AddNotification(LocalStrings.NotificationError);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DeleteDistributor()
        {
            // Nothing happens on No, and ProssingStart stays untouched.
            if (ValvovoMessageBox.WarnYesNo(Localizer.GetString(LocalStrings.WarningQuistionDeleteDistributor)) == MessageBoxResult.Yes)
            {
                ProssingStart = true;
                // The deletion runs synchronously before Refresh recomputes the distributor flag.
                DistributorHelper.DeleteDistributor();
                Refresh();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RunJob()
        {
            // Publisher nodes run that article's publisher job. Subscriber nodes run the job for
            // that article and subscriber. MainPublisher passes empty article and subscriber
            // strings to the subscriber runner. Any other type runs nothing but still refreshes.
            switch (JobNode.NodeType)
            {
                case TreeNodeType.Publisher:
                    JobHistoryHelper.RunPublisherJob(JobNode.PublisherDb, JobNode.ArtcleName);
                    AddNotification(LocalStrings.NotificationExecutingJobPublisher);
                    break;
                case TreeNodeType.Subscriber:
                    JobHistoryHelper.RunSubsecriperJob(JobNode.PublisherDb, JobNode.ArtcleName, JobNode.subscriber);
                    AddNotification(LocalStrings.NotificationSynOneJob);
                    break;
                case TreeNodeType.MainPublisher:
                    JobHistoryHelper.RunSubsecriperJob(JobNode.PublisherDb, "", "");
                    AddNotification(LocalStrings.NotificationRunningAllJob);
                    break;
                default:
                    break;
            }
            Refresh();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RunJobSub()
        {
            // Only subscriber nodes act, running every job of that subscriber. Other node types
            // return without a notification or refresh.
            if (JobNode.NodeType == TreeNodeType.Subscriber)
            {
                JobHistoryHelper.RunAllSubsecriperJob(JobNode.PublisherDb,JobNode.subscriber);
                AddNotification(LocalStrings.NotificationSynOneJob);
                Refresh();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RunAllJob()
        {
            switch (JobNode.NodeType)
            {
                case TreeNodeType.Publisher:
                    // Runs the publisher's article jobs with an empty subscriber name. Other node
                    // types only trigger the refresh.
                    JobHistoryHelper.RunSubsecriperJob(JobNode.PublisherDb, JobNode.ArtcleName,"");
                    AddNotification(LocalStrings.NotificationRunningPublisherJob);
                    break;
                default:
                    break;
            }
            Refresh();
        }

        /// <summary>
        /// Close notification panel.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CloseNotificationPanel()
        {
            // Clearing raises CollectionChanged, so the header text updates to the singular
            // resource.
            Notifications.Clear();
        }

        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DeletePublisher()
        {
            if (ValvovoMessageBox.WarnYesNo(Localizer.GetString(LocalStrings.QuestinDeletePublisher)) == MessageBoxResult.Yes)
            {
                // The publisher is refused while the helper reports a subscriber for the article.
                // That path returns before ProssingStart is set, so no refresh is needed.
                if (SubscriberHelper.CheckSubscriber(JobNode.ArtcleName))
                {
                    ValvovoMessageBox.InfoBox(Localizer.GetString(LocalStrings.NotificationCouldnoDeletePublisher));
                    return;
                }
                ProssingStart = true;
                // The publisher is deleted by article name only.
                PublisherHelper.DeletePublisher(JobNode.ArtcleName);
                Refresh();
            }
        }

        public DevExpress.Xpf.Ribbon.RibbonStyle RibbonStyle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Parsed from the string stored on App. Enum.Parse throws if that string is not a
                // RibbonStyle member name.
                return (DevExpress.Xpf.Ribbon.RibbonStyle)System.Enum.Parse(typeof(DevExpress.Xpf.Ribbon.RibbonStyle), App.RibbonStyle);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // The setter only raises change notification; the value is read back from
                // App.RibbonStyle.
                RaisePropertiesChanged(LocalStrings.PropertyRibbonStyle);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DeleteSubsecriper()
        {
            if (ValvovoMessageBox.WarnYesNo(Localizer.GetString(LocalStrings.QuestinDeleteSubscriber)) == MessageBoxResult.Yes)
            {
                ProssingStart = true;
                // The subscriber is identified by article, server name and subscriber together.
                SubscriberHelper.DeleteSubscriber(JobNode.ArtcleName, JobNode.serverName, JobNode.subscriber);
                Refresh();
            }
        }

        /// <summary>
        /// Close replicatin app.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CloseReplication()
        {
            if (ValvovoMessageBox.CheckExit(Localizer.GetString(LocalStrings.CloseAppQuestion)))
            {
                // The window closes only when the exit confirmation returns true.
                m_Window.Close();
            }
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public void EditSubsecriper()
        {
            // The selected job node is handed to the edit wizard. No refresh follows, so the tree
            // keeps its current state and selection.
            EditSubsecriperWizard win = new EditSubsecriperWizard(JobNode);
            win.Owner = m_Window;
            win.ShowDialog();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void StopJob()
        {
            // Only publisher and subscriber nodes have a stop call. For other types the flag is
            // still cleared and the notification is still added.
            switch (JobNode.NodeType)
            {
                case TreeNodeType.Publisher:
                    JobHistoryHelper.StopPublisherJob(JobNode.PublisherDb, JobNode.ArtcleName);
                    break;
                case TreeNodeType.Subscriber:
                    JobHistoryHelper.StopSubsecriperJob(JobNode.PublisherDb, JobNode.ArtcleName, JobNode.subscriber);
                    break;
                default:
                    break;
            }
            // Disables StopJobCommand until a new job-node selection recomputes the flag.
            canStopJob = false;
            AddNotification(LocalStrings.NotificationStopedJob);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ChangeRibbonStyle(DevExpress.Xpf.Ribbon.RibbonStyle style)
        {
            // Persisted first so the style survives a restart, then written to App before the
            // property is raised, because the getter reads App.RibbonStyle.
            ValvovoDb.AddOption(App.RibbonStyleKey, style.ToString());
            App.RibbonStyle = style.ToString();
            RibbonStyle = style;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ChangeTouchMode(bool isEnabled)
        {
            // The setting is stored as the literal strings "True" or "False".
            ValvovoDb.AddOption(App.IsTouchEnabledKey, isEnabled? "True":"False");
            // Removes any "Touch" suffix and appends it again only when enabling. "Dark" becomes
            // "DarkTouch", and "DarkTouch" becomes "Dark" when disabling, so repeated enabling
            // never produces "TouchTouch".
            DevExpress.Xpf.Core.ApplicationThemeHelper.ApplicationThemeName = DevExpress.Xpf.Core.ApplicationThemeHelper.ApplicationThemeName.Replace("Touch","") + (isEnabled ? "Touch" : "");
            // App is updated before IsTouchEnabled is raised, so bindings read the new value.
            App.IsTouchEnabled = isEnabled;
            IsTouchEnabled = isEnabled;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SaveLayoutManager(DevExpress.Xpf.Docking.DockLayoutManager layout)
        {
            // Writes the current docking layout as XML to the fixed layout file path. The layout
            // comes from the command parameter and is not checked for null.
            layout.SaveLayoutToXml(Constants.Constants.LayoutMangerFilePath);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ResetLayoutManager()
        {
            // Only sets the static flag; this class does not read it. The notification tells the
            // user the reset applies after a restart.
            ResetLayout = true;
            AddNotification(LocalStrings.NotificationPleaseRestartApp);
        }

       
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Properties()
        {
            // Goes through the visibility setter, so the grid width is saved or restored as well.
            IsServerProparetyVisible = !IsServerProparetyVisible;
        }

        //----------------------------------------Messege----------------------------------

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void NodeSelectedMessge(Messages.NodeMessage e)
        {
            // The message's node becomes the server shown in the property grid and enables server
            // saving.
            ServerDetails = e.Node;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void JobNodeSelectedMessge(Messages.JobNodeMessage e)
        {
            // A null message or a root node clears the selection and the stop flag. Root nodes
            // never become JobNode, which is why the handlers' default branches are rarely
            // reached.
            if (e != null && e.NodeType != TreeNodeType.Root)
            {
                JobNode = e;
                // CheckJob takes the article first and the database second, the reverse of the run
                // and stop helpers' order.
                canStopJob = JobHistoryHelper.CheckJob(JobNode.ArtcleName, JobNode.PublisherDb,JobNode.subscriber);
                return;
            }
            canStopJob = false;
            JobNode = null;

        }

        /// <summary>
        /// Notification message.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CheckKeepAliveMessage(Messages.ReplicationKeepAliveMessage message)
        {
            // The keep-alive text is passed to AddNotification, which treats it as a resource key
            // and localizes it.
            AddNotification(message.GetMessege());
        }

        /// <summary>
        /// Whether a publication exists.
        /// </summary>
        private bool _isPublicationFound = true;
        /// <summary>
        /// Whether the distributor exists.
        /// </summary>
        private bool _isDistributorFound = true;
        /// <summary>
        /// Whether merge subscriptions can be restored.
        /// </summary>
        private bool _canRestoreMergeSubscription = true;

        /// <summary>
        /// Set when the layout should be reset.
        /// </summary>
        public static bool ResetLayout;

        /// <summary>
        /// Whether the selected job can be stopped.
        /// </summary>
        private bool canStopJob;
    }
}
