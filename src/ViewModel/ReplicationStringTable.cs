/*
 * Several keys here repeat those in LayoutSr, such as FieldIsRequired, ServerName and
 * ErrorInPasswordOrUserNameSQL, so the distributor wizard and the server card show the same texts
 * for these cases.
 */
namespace Valvovo.ReplicationCore.ViewModel
{
    /// <summary>
    /// Resource keys of the distributor wizard's messages, and the names of the validated properties.
    /// </summary>
    public static class ReplicationStringTable
    {
        public const string MissingInfoCaption = "FieldIsRequired";
        public const string ServerNameIsMissing = "ServerName";
        public const string RepDisplayNameIsMissing = "DisplayName";
        public const string ServerInfoIsWrong = "ErrorInPasswordOrUserNameSQL";
        public const string ConfigDistributorIsSuccess = "TaskDone";
        /// <summary>
        /// Differs from ServerInfoIsWrong's key only by the missing SQL suffix.
        /// </summary>
        public const string ServerCredentialIsRequired = "ErrorInPasswordOrUserName";
        public const string ErrorBranchMasterIsOff = "CreateBrunchCardeBeforeStart";
        public const string SnapShotFolderIsMissing = "SnapShotFolderPath";
        public const string LoginNameWrongFormat = "WindowsLogin";
        public const string PasswordIsMissing = "WindowsPassword";
        /// <summary>
        /// Same key as Messages.CANCELCAPTION.
        /// </summary>
        public const string CloseConfigMessage = "CloseWizard";
    }
}
