/*
 * Creates and removes SQL Server Agent jobs that check a merge publication for conflicts, and
 * reads conflict records from the merge replication metadata. Each method builds its own
 * DataExecuter, and the values added with AddParam appear in the SQL as @var1, @var2 and so on, in
 * the order they were added. AddConflictJob schedules the script built by GetConflictJobCommand,
 * DeleteConflictJob removes jobs by name prefix, and the remaining methods list, count or compare
 * conflicting rows.
 */
using static Valvovo.Net.App;
using Valvovo.ReplicationCore.Extension;
using Valvovo.ReplicationCore.Helper.SqlDataHelper;
using Valvovo.ReplicationCore.Models;
using Valvovo.ReplicationCore.Resource;
using System;
using System.Collections.Generic;
using Microsoft.Data.SqlClient;
using System.Runtime.CompilerServices;
using System.Text;

namespace Valvovo.ReplicationCore.Helper
{
    public class ConflictsHelper
    {
        /// <summary>
        /// Deletes each Agent job whose name starts with jobName. The brackets are escaped first so
        /// that the brackets added for _ and % are not escaped again; e.g. Sub_A becomes Sub[_]A%,
        /// which matches Sub_A_x but not SubxA.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool DeleteConflictJob(string jobName)
        {
            var executer = new DataExecuter();
            executer.AddParam(jobName);

            var sqlCommand = @"DECLARE @jobId UNIQUEIDENTIFIER;
DECLARE ConflictJobs CURSOR LOCAL FAST_FORWARD FOR
    SELECT job_id FROM msdb.dbo.sysjobs
    WHERE name LIKE REPLACE(REPLACE(REPLACE(@var1, N'[', N'[[]'), N'_', N'[_]'), N'%', N'[%]') + N'%';
OPEN ConflictJobs;
FETCH NEXT FROM ConflictJobs INTO @jobId;
WHILE @@FETCH_STATUS = 0
BEGIN
    EXEC msdb.dbo.sp_delete_job @job_id = @jobId, @delete_unused_schedule = 1;
    FETCH NEXT FROM ConflictJobs INTO @jobId;
END;
CLOSE ConflictJobs;
DEALLOCATE ConflictJobs;";

            return executer.ExecCommand(sqlCommand);
        }

        /// <summary>
        /// Creates an enabled job with one T-SQL step that runs in FileInfo.DatabaseName, scheduled
        /// daily every 30 minutes (freq_type 4, freq_subday_type 4). XACT_ABORT and the transaction
        /// make the four msdb calls all-or-nothing; on an error the batch rolls back and selects
        /// NULL.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Guid AddConflictJob(ServerModel server, string subscriberDb, string article)
        {
            var jobName = Constants.Constants.SQLJobFor + subscriberDb + "_" + article + "_" + Constants.Constants.ValvovoDBName + LabelFa.Conflict;

            var executer = new DataExecuter();
            executer.AddParam(jobName);
            executer.AddParam(article + " : " + server.ServerName + "." + subscriberDb);
            executer.AddParam(GetConflictJobCommand(server, subscriberDb, article));
            executer.AddParam(FileInfo.DatabaseName);

            var sqlCommand = @"SET XACT_ABORT ON;
DECLARE @jobId UNIQUEIDENTIFIER;
BEGIN TRY
    BEGIN TRANSACTION;
    EXEC msdb.dbo.sp_add_job @job_name = @var1, @enabled = 1, @description = @var2, @job_id = @jobId OUTPUT;
    EXEC msdb.dbo.sp_add_jobstep @job_id = @jobId, @step_id = 1, @step_name = @var1, @subsystem = N'TSQL',
        @command = @var3, @database_name = @var4, @on_success_action = 1, @on_fail_action = 2;
    EXEC msdb.dbo.sp_add_jobschedule @job_id = @jobId, @name = @var1, @enabled = 1, @freq_type = 4, @freq_interval = 1,
        @freq_subday_type = 4, @freq_subday_interval = 30;
    EXEC msdb.dbo.sp_add_jobserver @job_id = @jobId, @server_name = N'(local)';
    COMMIT TRANSACTION;
END TRY
BEGIN CATCH
    IF @@TRANCOUNT > 0 ROLLBACK TRANSACTION;
    SET @jobId = NULL;
END CATCH;
SELECT @jobId AS job_id;";

            var jobId = executer.ExecScalar(sqlCommand);

            // Only a created job yields a Guid; the NULL from the CATCH block, or any other value,
            // maps to Guid.Empty.
            return jobId is Guid ? (Guid)jobId : Guid.Empty;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string GetConflictJobCommand(ServerModel server, string subscriberDb, string article)
        {
            var command = new StringBuilder();
            command.AppendLine("DECLARE @publication SYSNAME = N" + article.ToSqlStr() + ";");
            // @origin has the Server.Database form that GetTypeConflictDetails also compares with
            // origin_datasource.
            command.AppendLine("DECLARE @origin NVARCHAR(255) = N" + (server.ServerName + "." + subscriberDb).ToSqlStr() + ";");
            command.AppendLine("DECLARE @conflicts NVARCHAR(2000) = N'';");

            foreach (var conflictsInfo in Constants.Constants.RepConflictsInfoList)
            {
                command.AppendLine(conflictsInfo.Part1 + conflictsInfo.TableName.Replace("'", "''") + conflictsInfo.Part2 + Constants.Constants.ConflictType
                                   + conflictsInfo.Part3 + conflictsInfo.TableDesc.Replace("'", "''") + "' + NCHAR(13) + NCHAR(10);");
            }

            // Severity 16 fails the step, so the job reports failure while conflicts remain;
            // passing the text as the %s argument keeps a % in it from being read as a format
            // code.
            command.AppendLine("IF @conflicts <> N'' RAISERROR(N'%s', 16, 1, @conflicts);");

            return command.ToString();
        }

        /// <summary>
        /// Lists conflicts of one type for the publication named article that came from
        /// server.subscriberDb, newest first. A NULL date becomes DateTime.MinValue, and a null
        /// reader gives an empty list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IEnumerable<ConflictDetails> GetTypeConflictDetails(ServerModel server, string subscriberDb, string article, ReplicationConflictType conflictType)
        {
            var list = new List<ConflictDetails>();

            var executer = new DataExecuter();
            executer.AddParam(article);
            executer.AddParam((int)conflictType);
            executer.AddParam(server.ServerName + "." + subscriberDb);

            var sqlCommand = @"SELECT ci.MSrepl_create_time AS [Date], ci.rowguid AS RowGuid, a.name AS ArticalName, a.conflict_table AS ConflictTable
FROM dbo.MSmerge_conflicts_info AS ci
INNER JOIN dbo.sysmergearticles AS a ON a.nickname = ci.tablenick AND a.pubid = ci.pubid
INNER JOIN dbo.sysmergepublications AS p ON p.pubid = ci.pubid
WHERE p.name = @var1 AND ci.conflict_type = @var2 AND ci.origin_datasource = @var3
ORDER BY ci.MSrepl_create_time DESC";

            var reader = executer.ExecQuery(sqlCommand);
            if (reader != null)
            {
                while (reader.Read())
                {
                    list.Add(new ConflictDetails
                    {
                        Date = reader["Date"] is DateTime ? (DateTime)reader["Date"] : DateTime.MinValue,
                        RowGuid = (Guid)reader["RowGuid"],
                        ArticalName = reader["ArticalName"].ToString(),
                        ConflictTable = reader["ConflictTable"].ToString()
                    });
                }
                reader.Close();
            }

            return list;
        }

        /// <summary>
        /// Resolves the quoted source table, the dbo conflict table and the row-guid column for the
        /// article, and returns an empty list if none match. It then pairs the rowGuid row of both
        /// tables column by column.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IEnumerable<ConflictDetailsData> GetConflictDetailsData(string article, string conflictTable, Guid rowGuid)
        {
            var list = new List<ConflictDetailsData>();

            var executer = new DataExecuter();
            executer.AddParam(article);
            executer.AddParam(conflictTable);

            var sqlCommand = @"SELECT QUOTENAME(OBJECT_SCHEMA_NAME(a.objid)) + N'.' + QUOTENAME(OBJECT_NAME(a.objid)) AS SourceTable,
    N'dbo.' + QUOTENAME(a.conflict_table) AS ConflictTable, QUOTENAME(c.name) AS RowGuidColumn
FROM dbo.sysmergearticles AS a
INNER JOIN sys.columns AS c ON c.object_id = a.objid AND c.is_rowguidcol = 1
WHERE a.name = @var1 AND a.conflict_table = @var2";

            var reader = executer.ExecQuery(sqlCommand);
            if (reader == null)
            {
                return list;
            }
            if (!reader.Read())
            {
                reader.Close();
                return list;
            }

            var sourceTable = reader["SourceTable"].ToString();
            var conflictTableName = reader["ConflictTable"].ToString();
            var rowGuidColumn = reader["RowGuidColumn"].ToString();
            reader.Close();

            List<string> columns;
            // The table and column names were quoted by QUOTENAME above before being joined into
            // this SQL, and the guid goes in as @var1. Only the source table's columns are listed
            // in the result.
            var winner = ReadConflictRow("SELECT * FROM " + sourceTable + " WHERE " + rowGuidColumn + " = @var1", rowGuid, out columns);
            List<string> loserColumns;
            var loser = ReadConflictRow("SELECT TOP (1) * FROM " + conflictTableName + " WHERE " + rowGuidColumn + " = @var1", rowGuid, out loserColumns);

            // Columns come from the reader's schema, so a winner row that no longer exists still
            // lists every column, with empty Winner values.
            foreach (var column in columns)
            {
                list.Add(new ConflictDetailsData
                {
                    ColumnName = column,
                    Winner = winner.ContainsKey(column) ? winner[column] : string.Empty,
                    Loser = loser.ContainsKey(column) ? loser[column] : string.Empty
                });
            }

            return list;
        }

        /// <summary>
        /// Returns the first row's values keyed by column name, matched case-insensitively. Through
        /// columns it also returns every column name in order, even when no row matches; a null
        /// reader leaves both empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Dictionary<string, string> ReadConflictRow(string sqlCommand, Guid rowGuid, out List<string> columns)
        {
            var values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            columns = new List<string>();

            var executer = new DataExecuter();
            executer.AddParam(rowGuid);

            SqlDataReader reader = executer.ExecQuery(sqlCommand);
            if (reader == null)
            {
                return values;
            }

            for (var i = 0; i < reader.FieldCount; i++)
            {
                columns.Add(reader.GetName(i));
            }

            if (reader.Read())
            {
                for (var i = 0; i < reader.FieldCount; i++)
                {
                    values[reader.GetName(i)] = reader.GetValue(i).ObjectToString();
                }
            }
            reader.Close();

            return values;
        }

        /// <summary>
        /// Counts all conflicts of the publication, of any type or origin; a null or DBNull result
        /// counts as 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int GetConflictCount(string article)
        {
            var executer = new DataExecuter();
            executer.AddParam(article);

            var sqlCommand = @"SELECT COUNT(*)
FROM dbo.MSmerge_conflicts_info AS ci
INNER JOIN dbo.sysmergepublications AS p ON p.pubid = ci.pubid
WHERE p.name = @var1";

            var count = executer.ExecScalar(sqlCommand);

            return count == null || count == DBNull.Value ? 0 : Convert.ToInt32(count);
        }
    }
}
