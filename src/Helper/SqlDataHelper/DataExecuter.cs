/*
 * Builds SQL Server connection strings and runs single statements over a SqlConnection.
 * ValvovoConnection turns a server name and either Windows or SQL credentials into a connection
 * string through an SMO ServerConnection. DataExecuter opens its connection in the constructor and
 * collects parameters through AddParam, then runs one ExecCommand, ExecQuery or ExecScalar. Each
 * of those closes the connection, or leaves that job to the returned reader, and nothing reopens
 * it, so one instance serves one statement.
 */
using System;
using System.Data;
using Microsoft.Data.SqlClient;
using System.Runtime.CompilerServices;
using static Valvovo.Net.App;

namespace Valvovo.ReplicationCore.Helper.SqlDataHelper
{
   public class ValvovoConnection
    {
        private Microsoft.SqlServer.Management.Common.ServerConnection connection;
        private string sqlUserName;
        private string sqlPassword;
        private string sqlServerName;
        private bool useWindowsAuthentication;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ValvovoConnection(string sqlServerName, string sqlUserName, string sqlPassword, bool useWindowsAuthentication)
        {
            this.sqlUserName = sqlUserName;
            this.sqlPassword = sqlPassword;
            this.sqlServerName = sqlServerName;
            this.useWindowsAuthentication = useWindowsAuthentication;
        }

        /// <summary>
        /// Creates a new ServerConnection on every call. With Windows authentication the stored
        /// user name and password are not used.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string  GetConnection()
        {
            if (this.useWindowsAuthentication)
            {
                connection = new Microsoft.SqlServer.Management.Common.ServerConnection(this.sqlServerName);
                connection.LoginSecure = useWindowsAuthentication;
            }
            else
            {
                connection = new Microsoft.SqlServer.Management.Common.ServerConnection(this.sqlServerName, this.sqlUserName, this.sqlPassword);
            }

            return connection.ConnectionString;
        }
    }
    public class DataExecuter
    {
        private SqlCommand cmd;
        /// <summary>
        /// This is the number for the next auto-named parameter. It starts at 1 and goes back to 1
        /// after a statement runs.
        /// </summary>
        private int counter;
        private SqlConnection conn;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DataExecuter()
        {
            counter = 1;

            cmd = new SqlCommand();

            // FileInfo.ConnectionString comes from the statically imported Valvovo.Net.App type.
            conn = new SqlConnection(FileInfo.ConnectionString);

            Open();

            cmd.Connection = conn;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DataExecuter(string connection)
        {
            counter = 1;

            cmd = new SqlCommand();

            conn = new SqlConnection(connection);

            Open();

            cmd.Connection = conn;
        }

        /// <summary>
        /// Failures to open are swallowed, so a bad connection only shows when a statement runs,
        /// which then returns false or null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Open()
        {
            try
            {
                conn.Open();
            }
            catch (Exception ex)
            { }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddParam(object value, string ParamName = null)
        {
            if (ParamName == null)
            {
                ParamName = "@var" + counter;
            }
            cmd.Parameters.AddWithValue(ParamName, value);

            counter++;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ExecCommand(string sql)
        {
            cmd.CommandText = sql;
            var result = true;

            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                result = false;
            }
            finally
            {
                conn.Close();
                counter = 1;
            }

            return result;
        }

        /// <summary>
        /// CloseConnection ties the connection's life to the reader, so the caller must dispose the
        /// reader to release the connection. A failure closes the connection and returns null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SqlDataReader ExecQuery(string sql)
        {
            SqlDataReader results;

            try
            {
                cmd.CommandText = sql;
                results = cmd.ExecuteReader(CommandBehavior.CloseConnection);

                counter = 1;
            }
            catch (Exception ex)
            {
                conn.Close();
                return null;
            }

            return results;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public object ExecScalar(string sql)
        {
            object results;

            try
            {
                cmd.CommandText = sql;
                // ExecuteScalar returns the first column of the first row, or null when there are
                // no rows.
                results = cmd.ExecuteScalar();

                counter = 1;
            }
            catch (Exception ex)
            {
                return  null;
            }
            finally
            {
                conn.Close();
            }

            return results;
        }
    }
}
