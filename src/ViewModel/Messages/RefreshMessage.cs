/*
 * Carries one settable boolean flag, Refresh, and holds no other logic.
 */
namespace Valvovo.ReplicationCore.ViewModel.Messages
{
    public class RefreshMessage
    {
        public bool Refresh { get; set; }
    }
}
