/*
 * Two plain message payloads. One names the conflicting article, the subscriber database and the
 * server. The other carries a single integer.
 */
using Valvovo.ReplicationCore.Models;

namespace Valvovo.ReplicationCore.ViewModel.Messages
{
    public class SubscriberConflictMessage
    {
        public string ArtcleName { get; set; }
        public string SubscriberDb { get; set; }
        public ServerModel Server { get; set; }
    }
    public class ValueMessage
    {
        public int Value { get; set; }
    }
}
