namespace Valvovo.ReplicationCore.Properties
{
    /// <summary>
    /// Resource keys of the server card's messages, and the names of the validated properties.
    /// </summary>
    public static class LayoutSr
    {
        /// <summary>
        /// Values are resource lookup keys and must match the resource entries exactly, spelling
        /// included. ServerName and DisplayName must match the validated property names.
        /// </summary>
        public const string ServerCardFields = "FieldIsRequired";
        public const string ServerName = "ServerName";
        public const string DisplayName = "DisplayName";
        public const string SqlServerAuthOnly = "ErrorInPasswordOrUserNameSQL";
        public const string DuplicateServerName = "ServerAlradyExisit";
        public const string DuplicateDisplayName = "ServerDisplayNameAlradyExisit";
        public const string ServerCardDeleteSuccess = "TaskDone";
        public const string ServerCardSaveRecord = "SaveSuccses";
        public const string ServerDependedOnReplication = "CanotDeleteIsLinked";
    }
}
