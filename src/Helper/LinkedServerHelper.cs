/*
 * Wraps linked-server maintenance in static calls that each build a fresh
 * SqlDataHelper.DataExecuter, add values in a fixed order and run a query text taken from
 * Constants. The add, delete and login methods return the command's boolean result directly. The
 * check method runs a query instead and decides from whether a first row comes back.
 */
using Valvovo.ReplicationCore.Models;
using Microsoft.Data.SqlClient;
using System.Runtime.CompilerServices;

namespace Valvovo.ReplicationCore.Helper
{
    public class LinkedServerHelper
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool AddLinkedServer(LinkedServer server)
        {
           SqlDataHelper.DataExecuter dataExecuter = new SqlDataHelper.DataExecuter();
            dataExecuter.AddParam(server.InstanceName);
            dataExecuter.AddParam(server.ServerName);
            string query = Constants.Constants.AcmAddLinkedServer;
            return dataExecuter.ExecCommand(query);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool DeleteLinkedServer(LinkedServer server)
        {
            SqlDataHelper.DataExecuter dataExecuter = new SqlDataHelper.DataExecuter();
            // Deleting sends only the instance name, while adding also sends the server name.
            dataExecuter.AddParam(server.InstanceName);
            string query = Constants.Constants.AcmDeleteLinkedServer;
            return dataExecuter.ExecCommand(query);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool CheckLinkedServer(LinkedServer server)
        {
            SqlDataHelper.DataExecuter dataExecuter = new SqlDataHelper.DataExecuter();
            // The order here is server name then instance name, the reverse of AddLinkedServer, so
            // keep each method's own order when editing.
            dataExecuter.AddParam(server.ServerName);
            dataExecuter.AddParam(server.InstanceName);
            string query = Constants.Constants.AcmCheckLinkedServer;
            using SqlDataReader reader = dataExecuter.ExecQuery(query);
            // The result is inverted: a returned row yields false, while a null reader or an empty
            // result yields true.
            if (reader != null && reader.Read())
            {
                return false;
            }
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool AddLinkedServerLogin(LinkedServerLogin server)
        {
            SqlDataHelper.DataExecuter dataExecuter = new SqlDataHelper.DataExecuter();
            dataExecuter.AddParam(server.InstanceName);
            dataExecuter.AddParam(server.UserName);
            dataExecuter.AddParam(server.Password);
            string query = Constants.Constants.AcmAddLinkedServerLogin;
            return dataExecuter.ExecCommand(query);
        }
    }
}
