/*
 * Holds one replication conflict entry: a table name and description, three free-text parts, and
 * an identifier.
 */
using System;

namespace Valvovo.ReplicationCore.Models
{
    public class RepConflictsInfoModel
    {
        public Guid ConflictsGuid { get; set; }
        public string TableName { get; set; }
        public string TableDesc { get; set; }
        public string Part1 { get; set; }
        public string Part2 { get; set; }
        public string Part3 { get; set; }

        public RepConflictsInfoModel()
        {
            // Each new instance gets its own fresh Guid, and the public setter can replace it
            // later.
            ConflictsGuid = Guid.NewGuid();
        }
    }
}
