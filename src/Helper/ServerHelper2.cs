/*
 * Stores, reads and checks server records used for connections. Save and RemoteSave send server
 * fields as positional parameters with the password encrypted by ValvovoEncryption, and GetServer,
 * GetServerByName and GetSerevrList decrypt it again when mapping rows onto ServerModel. Save also
 * assigns a Number taken from GetServerNumbre, which adds one to a stored Number. The remaining
 * helpers list visible SQL Server instances, build a default model from Net.App.FileInfo, update a
 * display name, and test a server by opening a connection or by checking whether a query reader
 * comes back null.
 */
using Valvovo.ReplicationCore.Extension;
using Valvovo.ReplicationCore.Helper.SqlDataHelper;
using Valvovo.ReplicationCore.Models;
using System;
using System.Collections.Generic;
using Microsoft.Data.Sql;
using Microsoft.Data.SqlClient;
using System.Runtime.CompilerServices;
using System.Security.Principal;

namespace Valvovo.ReplicationCore.Helper
{
    internal partial class ServerHelper2
    {

        /// <summary>
        /// Adds eight positional parameters whose order must match the query's placeholders. Number
        /// is fetched by a separate query just before the command runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool Save(ServerModel server)
        {
            var txtQuery = XorString(23010);
            var exec = new DataExecuter();
            exec.AddParam(server.ServerId);
            exec.AddParam(server.ServerName);
            exec.AddParam(server.DisplayName);
            exec.AddParam(server.DbAuthen);
            exec.AddParam(server.ServerLogin);
            // The password is stored encrypted, and the read methods reverse this with
            // ValvovoEncryption.Decrypt.
            exec.AddParam(ValvovoEncryption.Encrypt(server.ServerPassword));
            exec.AddParam(GetServerNumbre());
            exec.AddParam(server.Connection);
            if (!exec.ExecCommand(txtQuery)) return false;
            return true;
        }

        /// <summary>
        /// Same as Save but with seven parameters: no Number is sent, so the parameter positions
        /// after Connection's predecessor shift by one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool RemoteSave(ServerModel server)
        {
            var txtQuery = XorString(23258);
            var exec = new DataExecuter();
            exec.AddParam(server.ServerId);
            exec.AddParam(server.ServerName);
            exec.AddParam(server.DisplayName);
            exec.AddParam(server.DbAuthen);
            exec.AddParam(server.ServerLogin);
            exec.AddParam(ValvovoEncryption.Encrypt(server.ServerPassword));
            exec.AddParam(server.Connection);
            return exec.ExecCommand(txtQuery);
        }

        /// <summary>
        /// Sends only ServerId as its single parameter and returns ExecCommand's result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool Delete(ServerModel server)
        {
            var txtQuery = XorString(23862);
            var exec = new DataExecuter();
            exec.AddParam(server.ServerId);
            return exec.ExecCommand(txtQuery);
        }

        /// <summary>
        /// Always returns a ServerModel. When the reader is null or has no row, the model is
        /// returned with default fields rather than null, unlike GetServerByName. Only the first
        /// row is mapped.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ServerModel GetServer(Guid ServerId)
        {
            var server = new ServerModel();
            var exec = new DataExecuter();
            var txtQuery = XorString(23946) + ServerId.ToSqlStr();
            using SqlDataReader dr = exec.ExecQuery(txtQuery);
            if (dr != null && dr.Read())
            {
                server.ServerId = (Guid)dr["ServerId"];
                server.ServerName = dr["ServerName"].ToString();
                server.DisplayName = dr["DisplayName"].ToString();
                server.DbAuthen = (ServerModel.DbAuthenType)dr["DbAuthen"];
                server.ServerLogin = dr["ServerLogin"].ToString();
                server.ServerPassword = ValvovoEncryption.Decrypt(dr["ServerPassword"].ToString());
                server.Number = Convert.ToInt64(dr["Number"]);
                server.Connection = dr["Connection"].ToString();
            }

            return server;
        }

        /// <summary>
        /// The ServerId condition is appended only when ServerId is not Guid.Empty, so an empty id
        /// matches on name alone. Returns null when nothing matches, and maps only the first row.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ServerModel GetServerByName(string ServerName, Guid ServerId)
        {
            var server = new ServerModel();
            var exec = new DataExecuter();
            var txtQuery = XorString(24122) + ServerName.ToSqlStr() +
                           (ServerId == Guid.Empty ? "" : XorString(24218) + ServerId.ToSqlStr());
            using SqlDataReader dr = exec.ExecQuery(txtQuery);
            if (dr != null && dr.Read())
            {
                server.ServerId = (Guid)dr["ServerId"];
                server.ServerName = dr["ServerName"].ToString();
                server.DisplayName = dr["DisplayName"].ToString();
                server.DbAuthen = (ServerModel.DbAuthenType)dr["DbAuthen"];
                server.ServerLogin = dr["ServerLogin"].ToString();
                server.ServerPassword = ValvovoEncryption.Decrypt(dr["ServerPassword"].ToString());
                server.Number = Convert.ToInt64(dr["Number"]);
                server.Connection = dr["Connection"].ToString();
                return server;
            }

            return null;
        }

        /// <summary>
        /// Returns false when the query finds any row for this name together with the ServerId
        /// clause. A null reader or an empty result counts as available.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsServerNameAvailable(string ServerName, Guid ServerId)
        {
            var exec = new DataExecuter();
            var txtQuery = XorString(24248) + ServerName.ToSqlStr() + XorString(24218) + ServerId.ToSqlStr();
            using SqlDataReader dr = exec.ExecQuery(txtQuery);
            if (dr != null && dr.HasRows)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Maps every row into a new ServerModel. A null reader gives an empty list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<ServerModel> GetSerevrList()
        {
            var list = new List<ServerModel>();
            var exec = new DataExecuter();
            var txtQuery = XorString(24364);
            using SqlDataReader dr = exec.ExecQuery(txtQuery);
            while (dr != null && dr.Read())
            {
                var server = new ServerModel();
                server.ServerId = (Guid)dr["ServerId"];
                server.ServerName = dr["ServerName"].ToString();
                server.DisplayName = dr["DisplayName"].ToString();
                server.DbAuthen = (ServerModel.DbAuthenType)dr["DbAuthen"];
                server.ServerLogin = dr["ServerLogin"].ToString();
                server.ServerPassword = ValvovoEncryption.Decrypt(dr["ServerPassword"].ToString());
                server.Number = Convert.ToInt64(dr["Number"].ToString());
                server.Connection = dr["Connection"].ToString();
                list.Add(server);
            }

            return list;
        }

        /// <summary>
        /// GetDataSources returns a table whose first two columns are server name and instance
        /// name. An instance name is joined to the server with the XorString(1688) fragment, so a
        /// default instance yields only the server name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<String> GetLocalDataBaseList()
        {
            SqlDataSourceEnumerator instance = SqlDataSourceEnumerator.Instance;
            List<String> lstItems = new List<String>();
            var dt = instance.GetDataSources();
            foreach (System.Data.DataRow r in dt.Rows)
            {
                lstItems.Add(r[0].ToString() + (r[1].ToString().Length > 0 ? XorString(1688) + r[1].ToString() : string.Empty));
            }

            return lstItems;
        }

        /// <summary>
        /// Builds an unsaved model with a fresh Guid from Net.App.FileInfo. SQL Server login
        /// details are set only when a password is present; otherwise DbAuthen keeps its default
        /// value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ServerModel GetServer()
        {
            var server = new ServerModel();
            server.ServerId = Guid.NewGuid();
            server.ServerName = Valvovo.Net.App.FileInfo.ServerName;
            server.DisplayName = Constants.Constants.DefultMainServerName;
            if (Net.App.FileInfo.ServerPassword != null)
            {
                server.DbAuthen = ServerModel.DbAuthenType.SQLSERVER;
                server.ServerLogin = Net.App.FileInfo.ServerLoginName;
                server.ServerPassword = Net.App.FileInfo.ServerPassword;
            }
            return server;
        }

        /// <summary>
        /// The update runs only when PreviousServer is non-null and the != operator reports the two
        /// differ. In every other case it returns true without touching the database. Parameters
        /// are ServerId, then DisplayName.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool UpdateServerDisplayName(ServerModel PreviousServer, ServerModel server)
        {
            if (PreviousServer != null && server != PreviousServer)
            {
                var txtQuery = XorString(24420);
                var exec = new DataExecuter();
                exec.AddParam(server.ServerId);
                exec.AddParam(server.DisplayName);
                return exec.ExecCommand(txtQuery);
            }
            return true;
        }

        /// <summary>
        /// Returns the first row's Number plus one, so a stored 7 gives 8. A null reader or no row
        /// gives 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static long GetServerNumbre()
        {
            var exec = new DataExecuter();
            var txtQuery = XorString(24638);
            using SqlDataReader dr = exec.ExecQuery(txtQuery);
            if (dr != null && dr.Read())
            {
                return Convert.ToInt64(dr["Number"].ToString()) + 1;
            }

            return 0;
        }

        /// <summary>
        /// Uses Windows authentication when DbAuthen is WINDOWS. Any exception from Open gives
        /// false, and the finally block closes the connection in both cases.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool TestConnection(ServerModel server)
        {
            var conn = new SqlConnection(new ValvovoConnection(server.ServerName, server.ServerLogin, server.ServerPassword,
                server.DbAuthen == ServerModel.DbAuthenType.WINDOWS).GetConnection());
            try
            {
                conn.Open();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Returns true only when ExecQuery gives back a null reader. A reader with zero rows
        /// counts as success.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsServerQueryFailed(ServerModel server)
        {
            var exec = new DataExecuter();
            var txtQuery = XorString(24756) + server.ServerName.ToSqlStr();
            using SqlDataReader dr = exec.ExecQuery(txtQuery);
            if (dr == null)
            {
                return true;
            }
            return false;
        }

    }
}
