/*
 * Adds, reads and deletes key/value replication options through Constants query texts, with each
 * call using its own DataExecuter.
 */
using System;
using Microsoft.Data.SqlClient;
using System.Runtime.CompilerServices;

namespace Valvovo.ReplicationCore.Helper
{
    public class ReplicationOption
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool AddReplicationOption(string key, object value)
        {
            string query = Constants.Constants.AcmAddOption;
            SqlDataHelper.DataExecuter dataExecuter = new SqlDataHelper.DataExecuter();
            dataExecuter.AddParam(key);
            // The value is stored as its ToString text, so a null value throws before any query
            // runs. GetReplicationOption returns the raw column value without converting it back.
            dataExecuter.AddParam(value.ToString());
            return dataExecuter.ExecCommand(query);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Object GetReplicationOption(string key)
        {
            string query = Constants.Constants.AcmGetOption;
            SqlDataHelper.DataExecuter dataExecuter = new SqlDataHelper.DataExecuter();
            dataExecuter.AddParam(key);
            using SqlDataReader reader = dataExecuter.ExecQuery(query);
            // Only the first row is read. A missing key or a null reader both give null.
            if (reader != null && reader.Read())
            {
                return reader[Constants.Constants.Value];
            }
            else
            {
                return null;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool DeleteReplicationOption(string key)
        {
            string query = Constants.Constants.AcmDeleteOption;
            SqlDataHelper.DataExecuter dataExecuter = new SqlDataHelper.DataExecuter();
            dataExecuter.AddParam(key);
            return dataExecuter.ExecCommand(query);
        }
    }
}
