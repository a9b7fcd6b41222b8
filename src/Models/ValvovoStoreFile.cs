/*
 * Holds a file path plus a server name and a database name, with no behaviour.
 */
namespace Valvovo.ReplicationCore.Models
{
    public class ValvovoStoreFile
    {
        public string SdfPath { get; set; }
        public string ServerName { get; set; }
        public string DataBaseName { get; set; }
    }
}
