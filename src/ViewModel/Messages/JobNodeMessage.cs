/*
 * Plain data holder with settable properties for a publisher database, article name, subscriber,
 * tree node type and server name.
 */
using Valvovo.ReplicationCore.Models;

namespace Valvovo.ReplicationCore.ViewModel.Messages
{
  public class JobNodeMessage
  {
    public string PublisherDb { get; set; }

    public string ArtcleName { get; set; }

    public string subscriber { get; set; }

    public TreeNodeType NodeType { get; set; }

    public string serverName { get; set; }
  }
}
