/*
 * Plain holder of a server name and instance name, outside ModelBaseNotifier.
 */
namespace Valvovo.ReplicationCore.Models
{
   public class LinkedServer
    {
        public string ServerName { get; set; }
        public string InstanceName { get; set; }
    }
}
