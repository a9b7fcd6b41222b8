/*
 * Writes the same value under two property names, ValvovoDBName and ValvovoDBLatinName, onto a
 * target database. The server's own credentials are used, with Windows authentication chosen by
 * DbAuthen. Each property is attached to the OwnerID column of dbo.Attachment.
 */
using System;
using System.Runtime.CompilerServices;
using Valvovo.ReplicationCore.Constants;
using Valvovo.ReplicationCore.Extension;
using Valvovo.ReplicationCore.Models;

namespace Valvovo.ReplicationCore.Helper
{
    public class ExtendedPropertiesHelper
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool SetExtendedPropertie(ServerModel server , string dataBase, string name, string value)
        {
            try
            {
                var connection = new SqlDataHelper.ValvovoConnection(server.ServerName, server.ServerLogin,
                      server.ServerPassword, server.DbAuthen == ServerModel.DbAuthenType.WINDOWS);

                SqlDataHelper.DataExecuter executer = new SqlDataHelper.DataExecuter(connection.GetConnection());

                // Doubling each "]" keeps a database name containing that character inside the
                // brackets of the USE statement.
                var sqlCommand = "use [" + dataBase.Replace("]", "]]") + "]" +
                                @" exec sp_addextendedproperty" + name.ToSqlStr() + ",@value=" + value.ToSqlStr() + ",@level0type=N'SCHEMA',@level0name=N'dbo',@level1type=N'TABLE',@level1name=N'Attachment',@level2type=N'COLUMN',@level2name=N'OwnerID'";

                return (executer.ExecCommand(sqlCommand));
            }
            catch (Exception)
            {
                return false;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool SetValvovoDbExtendedPropertie(ServerModel server, string dataBase, string value)
        {
            // The second property is only written if the first succeeds, so a false result can
            // leave the first property set.
            if (SetExtendedPropertie(server, dataBase, Constants.Constants.ValvovoDBName, value) &&
                  SetExtendedPropertie(server, dataBase, Constants.Constants.ValvovoDBLatinName, value))
                return true; 

            return false; 
        }
    }
}
