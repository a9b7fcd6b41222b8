/*
 * Carries one text; GetMessege returns the Message property unchanged.
 */
namespace Valvovo.ReplicationCore.ViewModel.Messages
{
    public class ReplicationKeepAliveMessage
    {
        public string Message { get; set; }

        public string GetMessege()
        {
            return Message;
        }
    }
}
