/*
 * Holds the suffix that ends conflict job names, and a batch that marks Mapping_Distributors rows
 * removed, drops replication from a database and drops the distributor; the database name follows
 * @dbname = .
 */
namespace Valvovo.ReplicationCore.Resource
{
    public static class LabelFa
    {
        public const string Conflict = "Conflict";
    }

    public static class MappingQueryConstants
    {
        public const string DropDB =
            "EXEC sp_executesql N'UPDATE dbo.Mapping_Distributors SET IsRemoved = 1 WHERE IsRemoved = 0; " +
            "EXEC sp_removedbreplication @dbname = @dbname; " +
            "EXEC sp_dropdistributor @no_checks = 1;', N'@dbname SYSNAME', @dbname = ";
    }
}
