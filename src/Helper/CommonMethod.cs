/*
 * Static helpers for replication setup. They check UNC paths and whether a database exists on a
 * given server, read branches, databases and type lists, rewrite per-branch helper tables,
 * generate successive host names and compare schema script versions between the local database and
 * a subscriber. Most methods build SQL text and run it through DataExecuter, either parameterless
 * or on a connection built from a ServerModel. Readers are disposed by using declarations, and a
 * null reader is treated as no rows. SaveValvovoHelperTypeTable depends on
 * DeleteValvovoHelperTypeTable clearing the branch's rows before it inserts.
 */
namespace Valvovo.ReplicationCore.Helper
{
    using Valvovo.ReplicationCore.Constants;
    using Valvovo.ReplicationCore.Extension;
    using Valvovo.ReplicationCore.Helper.SqlDataHelper;
    using Valvovo.ReplicationCore.Models;
    using System;
    using System.Collections.Generic;
    using Microsoft.Data.SqlClient;
    using System.IO;
    using System.Runtime.CompilerServices;
    using System.Windows;

    public class CommonMethod
    {
        public CommonMethod()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool CheckNetWorkDirectory(string directory)
        {
            // Only paths starting with two backslashes pass, so "C:\share" is false even if it
            // exists; the string checks short-circuit before Directory.Exists touches the file
            // system.
            return ((!string.IsNullOrWhiteSpace(directory) && directory.StartsWith(@"\\")) && Directory.Exists(directory));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool CheckDatabaseExists(ServerModel server, string databaseName)
        {
            // Any exception, whether a connection failure or a query error, is reported as false,
            // so callers cannot tell a missing database from an unreachable server.
            try
            {
                ValvovoConnection valvovoConnection = new ValvovoConnection(server.ServerName, server.ServerLogin, server.ServerPassword, server.DbAuthen == ServerModel.DbAuthenType.WINDOWS);
                DataExecuter executer = new DataExecuter(valvovoConnection.GetConnection());
                // Single quotes are doubled so the name stays inside the SQL literal; a null name
                // becomes empty and matches no database.
                string query = string.Format("SELECT count(*) as [count] FROM sys.databases WHERE name = '{0}'", (databaseName ?? string.Empty).Replace("'", "''"));
                using SqlDataReader reader = executer.ExecQuery(query);
                int result = 0;
                if ((reader != null) && reader.Read())
                {
                    // If the value does not parse, TryParse sets result to 0, and a missing row
                    // also leaves 0, so both give false.
                    int.TryParse(reader["count"].ToString(), out result);
                }
                return (result > 0);
            }
            catch (Exception)
            {
                return false;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<Tuple<string, string>> GetAllBranches()
        {
            List<Tuple<string, string>> list = new List<Tuple<string, string>>();
            DataExecuter executer = new DataExecuter();
            using SqlDataReader reader = executer.ExecQuery("SELECT Branchcode, BranchName, BranchName_loc FROM TBRANCH WITH(NOLOCK) WHERE BranchStatus = 1");
            while (reader != null && reader.Read())
            {
                string branchcode = reader["Branchcode"].ToString();
                // With a right-to-left app direction the BranchName column is shown, otherwise
                // BranchName_loc.
                string branchName = (Valvovo.Net.App.Direction == FlowDirection.RightToLeft) ? reader["BranchName"].ToString() : reader["BranchName_loc"].ToString();
                list.Add(new Tuple<string, string>(branchcode, branchName));
            }
            return list;
        }

        /// <summary>
        /// This is an iterator, so the connection and query run only when enumeration starts, and
        /// the reader is disposed when enumeration ends or the enumerator is disposed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IEnumerable<string> GetValvovoDatabases(ValvovoConnection ac)
        {
            DataExecuter executer = new DataExecuter(ac.GetConnection());
            // The loop reads only the first result set, because NextResult is never called;
            // database_id above 4 excludes the four system databases.
            string query = "SELECT name FROM sys.databases WHERE database_id > 4; SELECT name FROM master.sys.sysdatabases WHERE dbid > 4 AND OBJECT_ID(N'.dbo.TBUYSELL_AMINV') <> OBJECT_ID(N'dbo.TBUYSELL_AMINV')";
            using SqlDataReader reader = executer.ExecQuery(query);
            if (reader != null)
            {
                while (reader.Read())
                {
                    yield return reader["name"].ToString();
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IEnumerable<ValvovoType> GetValvovoTypeTable(string tableName, string helperTable, string orderHelper, string branch = null)
        {
            // A null or empty tableName yields an empty sequence without running a query.
            if (tableName != string.Empty && tableName != null)
            {
                int result = -1;
                // For example, branch "3" gives 3 and adds the OR clause below, while null, "0" or
                // a non-numeric branch leaves result at 0 and omits it.
                int.TryParse(branch, out result);
                DataExecuter executer = new DataExecuter();
                // The table, helper table and order text are concatenated verbatim. The branch
                // filter sits in the ON clause, so the left join still returns every row and
                // CHECKED is 1 only where a helper row matched. SQL binds AND before OR, so the
                // appended clause makes the join condition (TYPEID match AND branch match) OR
                // TBTable.TYPEID equals the branch text.
                string query = "SELECT TYPENAME,TBTable.TYPEID,CASE WHEN TBHelper.TYPEID IS NULL THEN 0 ELSE 1 END as [CHECKED] FROM " + tableName + " as TBTable with(nolock) Left Outer Join " + helperTable + " as TBHelper with(nolock) ON TBTable.TYPEID=TBHelper.TYPEID " + ((branch != null) ? " AND TBHelper.BranchCode = " + ValvovoExtension.ToSqlStr(branch) : string.Empty) + ((branch != null && result != 0) ? " OR TBTable.TYPEID = '" + branch.Replace("'", "''") + "'" : string.Empty) + " ORDER BY " + orderHelper;
                using SqlDataReader reader = executer.ExecQuery(query);
                if (reader != null)
                {
                    while (reader.Read())
                    {
                        // TYPEID must come back as a uniqueidentifier for the Guid cast, and
                        // CHECKED is parsed as a 16-bit integer where any non-zero value counts as
                        // checked.
                        yield return new ValvovoType { 
                            TypeName = reader["TYPENAME"].ToString(),
                            TypeId = (Guid) reader["TYPEID"],
                            Checked = Convert.ToInt16(reader["CHECKED"].ToString()) != 0
                        };
                    }
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool DeleteValvovoHelperSubscriber(string articleName, string HostName)
        {
            DataExecuter executer = new DataExecuter();
            // Removes only this branch's row for the named table; the result mirrors ExecCommand's
            // success flag.
            string query = "DELETE FROM TBSENDTOSUBSCRIBER WHERE BranchCode = " + ValvovoExtension.ToSqlStr(HostName) + " AND TABLENAME = " + ValvovoExtension.ToSqlStr(articleName);
            if (!executer.ExecCommand(query))
            {
                return false;
            }
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool DeleteValvovoHelperTypeTable(string tableName, string HostName)
        {
            DataExecuter executer = new DataExecuter();
            // tableName is inserted verbatim, so it must be a trusted table name; every row for
            // the branch is removed.
            string query = "DELETE FROM " + tableName + " WHERE BranchCode = " + ValvovoExtension.ToSqlStr(HostName);
            if (!executer.ExecCommand(query))
            {
                return false;
            }
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool DeleteValvovoIndexTable()
        {
            DataExecuter executer = new DataExecuter();
            // TRUNCATE empties the whole index table, not just one branch's rows.
            string query = "Truncate Table TBSENDTO_INDEX";
            if (!executer.ExecCommand(query))
            {
                return false;
            }
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetNewHostName(string svalue)
        {
            // Only the last character is advanced, in bijective base 26: "A" gives index 0 and
            // number 1, so "B"; "AZ" gives number 26, producing digits "A" then "A", so "AAA". A
            // last character outside A to Z has index -1 and becomes "A". A null input passes the
            // empty check and then throws on Length.
            string letters = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
            if (svalue == string.Empty)
            {
                return letters[0].ToString();
            }
            string suffix = string.Empty;
            double number = 0.0;
            number += letters.IndexOf(svalue[svalue.Length - 1]);
            number++;
            do
            {
                double digit = number - 26.0 * Math.Truncate(number / 26.0);
                suffix = letters.Substring((int) digit, 1) + suffix;
                number = Math.Truncate(number / 26.0) - 1.0;
            }
            while (number >= 0.0);
            return svalue.Substring(0, svalue.Length - 1) + suffix;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReplicationType GetReplicationType()
        {
            // int.Parse throws if the stored option is not an integer string, and the number is
            // cast to the enum without checking that it is defined.
            return (ReplicationType) int.Parse(ReplicationOption.GetReplicationOption(Valvovo.ReplicationCore.Constants.Constants.OPReplicationType).ToString());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsBrunchSystemEnabled()
        {
            // Both conditions are needed: the option must equal "1" and the working-branch table
            // must hold at least one row.
            if (Valvovo.Net.Data.ValvovoDb.GetOption(Valvovo.ReplicationCore.Constants.Constants.OPActiveBranch, null) == "1")
            {
                using SqlDataReader reader = new DataExecuter().ExecQuery("SELECT TOP(1) BranchCode FROM TBBUYSELL_NAMWORKINGBRANCH WITH(NOLOCK)");
                if ((reader != null) && reader.HasRows)
                {
                    return true;
                }
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool SaveValvovoHelperTypeTable(string tableName, string HostName, List<Guid> TypeId)
        {
            // A null tableName returns true without touching the database.
            if (tableName != null)
            {
                // Existing rows for the branch are removed first; if that fails nothing is
                // inserted.
                if (!DeleteValvovoHelperTypeTable(tableName, HostName))
                {
                    return false;
                }
                // Each insert runs separately with no transaction. A failing insert returns false
                // and leaves the deletion and earlier inserts in place. An empty list just clears
                // the branch.
                foreach (Guid id in TypeId)
                {
                    DataExecuter executer = new DataExecuter();
                    string query = "INSERT INTO " + tableName + " (TYPEID,BranchCode) Values (" + ValvovoExtension.ToSqlStr(id) + "," + ValvovoExtension.ToSqlStr(HostName) + ")";
                    if (!executer.ExecCommand(query))
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool CheckSubscriberDbVersion(ServerModel server, string databaseName)
        {
            // Both versions start at 0, so if the local TGENERAL has no row the check passes for
            // any subscriber.
            double publisherVersion = 0.0;
            double subscriberVersion = 0.0;
            DataExecuter executer = new DataExecuter();
            string query = "SELECT DatabaseCreationScriptVersion FROM TGENERAL WITH (NOLOCK)";
            using SqlDataReader reader = executer.ExecQuery(query);
            if ((reader != null) && reader.Read())
            {
                publisherVersion = Convert.ToDouble(reader["DatabaseCreationScriptVersion"].ToString());
            }
            ValvovoConnection connection = new ValvovoConnection(server.ServerName, server.ServerLogin, server.ServerPassword, server.DbAuthen == ServerModel.DbAuthenType.WINDOWS);
            DataExecuter executer2 = new DataExecuter(connection.GetConnection());
            // Closing brackets are doubled so the name stays inside the bracketed identifier.
            query = "USE [" + (databaseName ?? string.Empty).Replace("]", "]]") + "]; ";
            // A subscriber whose TGENERAL is empty is reported as version "1.0".
            query += "IF NOT EXISTS (SELECT DatabaseCreationScriptVersion FROM TGENERAL) BEGIN SELECT '1.0' AS DatabaseCreationScriptVersion END ELSE SELECT DatabaseCreationScriptVersion FROM TGENERAL WITH (NOLOCK) ";
            using SqlDataReader reader2 = executer2.ExecQuery(query);
            if ((reader2 != null) && reader2.Read())
            {
                subscriberVersion = Convert.ToDouble(reader2["DatabaseCreationScriptVersion"].ToString());
            }
            // True when the subscriber's script version is at least the local one.
            return (publisherVersion <= subscriberVersion);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool CheckHashPublication()
        {
            // Passes when TBuySell_Namwordb has a row for the current database's name.
            string query = "SELECT * FROM TBuySell_Namwordb WHERE (dbName) = " + ValvovoExtension.ToSqlStr(Valvovo.Net.App.FileInfo.DatabaseName);
            DataExecuter executer = new DataExecuter();
            using SqlDataReader reader = executer.ExecQuery(query);
            if (reader != null && reader.Read())
            {
                return true;
            }
            return false;
        }
    }
}
