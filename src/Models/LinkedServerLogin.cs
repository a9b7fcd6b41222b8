/*
 * Plain holder of an instance, user name and password for a login.
 */
namespace Valvovo.ReplicationCore.Models
{
    public class LinkedServerLogin
    {
        public string InstanceName { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
    }
}
