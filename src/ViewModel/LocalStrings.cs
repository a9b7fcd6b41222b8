/*
 * Collects the view model's strings as constants, so a property name raised through
 * PropertyChanged or a message's resource key is changed in one place.
 */
namespace Valvovo.ReplicationCore.ViewModel
{
    /// <summary>
    /// Property names raised by the main window's view model, and resource keys of its messages.
    /// </summary>
    public static class LocalStrings
    {
        /// <summary>
        /// These four values are the property names sent with PropertyChanged, so each must match
        /// its property's name exactly for bindings to refresh.
        /// </summary>
        public const string PropertyNotificationsMoreText = "NotificationsMoreText";
        public const string PropertyNotificationsText = "Notifications";
        public const string PropertyIsTouchModeEnabled = "IsTouchEnabled";
        public const string PropertyRibbonStyle = "RibbonStyle";

        /// <summary>
        /// The rest are resource keys, which often differ from the constant's name; e.g.
        /// NotificationError looks up FillAllField.
        /// </summary>
        public const string CloseAppQuestion = "CloseReplicationWindowMessage";
        public const string QuestinDeletePublisher = "DeletePublisherMsg";
        public const string QuestinDeleteSubscriber = "DeleteSubsecriperMsg";
        public const string WarningQuistionDeleteDistributor = "DeleteDisterbutorMsg";
        public const string NotificationCouldnoDeletePublisher = "CanotDeletePublisher";
        public const string NotificationPleaseRestartApp = "MustReOpenWindowToApplyNewSetting";
        public const string NotificationExecutingJobPublisher = "AsyncPublisherStartedMsg";
        public const string NotificationSynOneJob = "AsyncSubscriberStartedMsg";
        /// <summary>
        /// This key and the next one differ only by the s in Subscribers.
        /// </summary>
        public const string NotificationRunningAllJob = "AsyncAllSubscribersStartedMsg";
        public const string NotificationRunningPublisherJob = "AsyncAllSubscriberStartedMsg";
        public const string NotificationStopedJob = "StopJobSync";
        /// <summary>
        /// Same key as Messages.SEDITED and LayoutSr.ServerCardSaveRecord.
        /// </summary>
        public const string NotificationSavedCustomerServer = "SaveSuccses";
        public const string NotificationError = "FillAllField";
        public const string NotificationMoreThanOne = "NotificationPanelMore";
        public const string NotificationOnlyOne = "NotificationPanelWarnings";
        public const string PendingSubscribersNoConflict = "PendingSubscribersNoConflict";
    }
}
