/*
 * Internal holder for a single settable text string, with no behaviour of its own.
 */
namespace Valvovo.ReplicationCore.ViewModel.Messages
{
    internal class TextMessage
    {
        public string Text { get; set; }
    }
}
