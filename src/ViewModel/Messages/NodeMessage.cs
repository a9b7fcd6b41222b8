/*
 * Wraps a single ServerModel in one settable property so it can travel as one object.
 */
using Valvovo.ReplicationCore.Models;

namespace Valvovo.ReplicationCore.ViewModel.Messages
{
    public class NodeMessage
    {
        public ServerModel Node { get; set; }
    }
}
