/*
 * Registers, inspects and removes the replication distributor. AddDistributor links the
 * distributor's SQL Server instance, tests the connection, stores the replication type and inserts
 * the mapping row with an encrypted Windows password. CheckDistributor, CheckValvovoDistributor,
 * GetDistributorServer and GetWorkingDirectory read the first non-removed row of the distributors
 * mapping table. DeleteDistributor must first remove every conflict job before it drops the
 * database named by FileInfo.DatabaseName.
 */
using Valvovo.Net;
using static Valvovo.Net.App;
using Valvovo.ReplicationCore.Constants;
using Valvovo.ReplicationCore.Extension;
using Valvovo.ReplicationCore.Helper.SqlDataHelper;
using Valvovo.ReplicationCore.Models;
using Valvovo.ReplicationCore.Resource;
using System;
using System.Runtime.CompilerServices;

namespace Valvovo.ReplicationCore.Helper
{
    public class DistributorHelper
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool AddDistributor(DistributorModel distributorModel)
        {
            // The instance name is the server name with its number appended, so server "SRV" with
            // Number 2 gives "SRV2"; this name becomes the server's Connection.
            LinkedServer linkedServer = new LinkedServer()
            {
                ServerName = distributorModel.Server.ServerName,
                InstanceName = distributorModel.Server.ServerName + distributorModel.Server.Number.ToString()
            };
            // When the check returns true, the linked server and its login are added, and
            // Connection is set only if adding the server succeeds; when it returns false,
            // Connection is set directly.
            if (LinkedServerHelper.CheckLinkedServer(linkedServer))
            {
                if (LinkedServerHelper.AddLinkedServer(linkedServer))
                {
                    distributorModel.Server.Connection = linkedServer.InstanceName;

                    var linkedLogin = new LinkedServerLogin()
                    {
                        InstanceName = linkedServer.InstanceName,
                        UserName = distributorModel.Server.ServerLogin,
                        Password = distributorModel.Server.ServerPassword
                    };
                    LinkedServerHelper.AddLinkedServerLogin(linkedLogin);
                }
            }
            else
            {
                distributorModel.Server.Connection = linkedServer.InstanceName;
            }


            // Each step below stops on the first failure with false, so no mapping row is written
            // unless the connection test and the replication option both succeed.
            if (!ServerHelper2.TestConnection(distributorModel.Server))
            {
                return false;
            }

            if (!ReplicationOption.AddReplicationOption(Constants.Constants.OPReplicationType, (int)distributorModel.RepType))
            {
                return false;
            }


            // AddParam order fixes the placeholders: DistributorId is @var1 through the encrypted
            // password as @var4.
            SqlDataHelper.DataExecuter executer = new SqlDataHelper.DataExecuter();
            executer.AddParam(distributorModel.DistributorId);
            executer.AddParam(distributorModel.Server.ServerId);
            executer.AddParam(distributorModel.WindowsLogin);
            // Stored encrypted; GetDistributorServer decrypts it with the matching
            // ValvovoEncryption.Decrypt.
            executer.AddParam(ValvovoEncryption.Encrypt(distributorModel.WindowsPassword));

            var sqlCommand =
               @" (DistributorId ,ServerId,     WindowsLogin,       WindowsPassword)
                          VALUES (@var1	,@var2    ,@var3            ,@var4)";

            return (executer.ExecCommand("INSERT INTO dbo.Mapping_Distributors" + sqlCommand));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool CreateDistributor(DistributorModel distributorModel)
        {
            // Returns true without running the procedure when the first active row is already
            // flagged as created, so repeated calls don't recreate the distributor.
            if (CheckDistributor())
            {
                return true;
            }

            SqlDataHelper.DataExecuter executer = new SqlDataHelper.DataExecuter();
            // The instance comes from the application's FileInfo, not from
            // distributorModel.Server, and the snapshot folder becomes the working directory.
            executer.AddParam(FileInfo.ServerName);
            executer.AddParam(distributorModel.SnapShotFolderPath);

            var sqlCommand = @"EXEC dbo.Mapping_DistributorCreate @ServerInstance=@var1,@WorkingDirectory=@var2";

            return (executer.ExecCommand(sqlCommand));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool CheckDistributor()
        {
            SqlDataHelper.DataExecuter executer = new SqlDataHelper.DataExecuter();
             
            using var reader = executer.ExecQuery(Constants.Constants.MappingTblDistributors + @" 
					                                        WHERE IsRemoved= 0");
            // The loop body returns on its first pass, so only the first non-removed row's
            // IsDistributorCreated flag is used; no reader or no row gives false.
            while (reader != null && reader.Read())
            {
                return (bool)reader["IsDistributorCreated"];
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool CheckValvovoDistributor()
        {
            SqlDataHelper.DataExecuter executer = new SqlDataHelper.DataExecuter();

            var sqlCommand = Constants.Constants.MappingTblDistributors + @" 
					                                        WHERE IsRemoved= 0";
            using var reader = executer.ExecQuery(sqlCommand);
            // Unlike CheckDistributor, this ignores IsDistributorCreated and only asks whether an
            // active row exists.
            if (reader == null || reader.Read())//اگر توزیع کننده را یافت برمگرداند 
            {
                return true;
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DistributorModel GetDistributorServer()
        {
            SqlDataHelper.DataExecuter executer = new SqlDataHelper.DataExecuter();
            using var reader = executer.ExecQuery(Constants.Constants.MappingTblDistributors + @" 
					                                        WHERE IsRemoved= 0");
            DistributorModel distributorModel = new DistributorModel();
            // With no reader or no row, the caller gets a fresh, unfilled model rather than null.
            if (reader == null || !reader.Read())
                return distributorModel;
            distributorModel.WindowsLogin = reader["WindowsLogin"].ToString();
            distributorModel.WindowsPassword = ValvovoEncryption.Decrypt(reader["WindowsPassword"].ToString());
            distributorModel.DistributorId = (Guid)reader["DistributorId"];
            distributorModel.Server.ServerId = (Guid)reader["ServerId"];
            distributorModel.Server.ServerName = reader["ServerName"].ToString();
            distributorModel.Server.DisplayName = reader["DisplayName"].ToString();
            return distributorModel;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetWorkingDirectory()
        {
            SqlDataHelper.DataExecuter executer = new SqlDataHelper.DataExecuter();
            var sqlCommand = Constants.Constants.MappingTblDistributors + @" 
					                                        WHERE IsRemoved= 0";
            using var reader = executer.ExecQuery(sqlCommand);
            // Returns the ArchivalWorkingDirectory of the first active row, or an empty string
            // when there is no reader or no row.
            if (reader != null)
            {
                if (!reader.Read())
                    return string.Empty;

                return reader["ArchivalWorkingDirectory"].ToString();
            }
            return string.Empty;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool DeleteAllConflictJobs()
        {
            SqlDataHelper.DataExecuter executer = new SqlDataHelper.DataExecuter();
            // The pattern is passed as given to LIKE, and this method adds no wildcards of its
            // own.
            executer.AddParam(Constants.Constants.ValvovoDBName + LabelFa.Conflict);
            string sqlCommand = Constants.Constants.SQLTblConstraintLog + @" WHERE   job_name Like @var1 ";
            using var read = executer.ExecQuery(sqlCommand);
            if (read != null && read.HasRows)
            {
                while (read.Read())
                {
                    // The job name wraps each logged Name between the SQLJobFor prefix and the
                    // database-and-conflict suffix used in the search.
                    string jobName = Constants.Constants.SQLJobFor + read["Name"].ToString() + Constants.Constants.ValvovoDBName + LabelFa.Conflict;
                    // Stops at the first deletion that fails, so jobs already deleted in earlier
                    // iterations stay deleted.
                    if (!ConflictsHelper.DeleteConflictJob(jobName))
                        return false;
                }
            }
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool DeleteDistributor()
        {
            // Conflict jobs go first; if any deletion fails, the database is left in place.
            if (!DeleteAllConflictJobs())
                return false;

            SqlDataHelper.DataExecuter executer = new SqlDataHelper.DataExecuter();
            string sqlCommand = MappingQueryConstants.DropDB
                + FileInfo.DatabaseName.ToSqlStr();


            return executer.ExecCommand(sqlCommand);
        }

    }
}
