namespace Valvovo.ReplicationCore.Constants
{
    /// <summary>
    /// Resource keys of the edit-subscriber wizard's messages.
    /// </summary>
    public static class Messages
    {
        /// <summary>
        /// The value is used as a resource key, so it must match the resource entry exactly.
        /// </summary>
        public const string SEDITED = "SaveSuccses";
        public const string CANCELCAPTION = "CloseWizard";
    }
}
