using Valvovo.ReplicationCore.Helper;
using Valvovo.ReplicationCore.Helper.SqlDataHelper;
using Xunit;

namespace Valvovo.ReplicationCore.Tests
{
    public class DataExecuterTests
    {
        // App.FileInfo points at a port of this machine where no SQL Server listens (HostStart).
        [Fact]
        public void QueriesAgainstAMissingServerGiveNull()
        {
            var executer = new DataExecuter();
            // The parameter is added before ExecQuery so that the call fails on the server, not on
            // a missing argument.
            executer.AddParam("LastHostName");

            // Each failing call gives null or false; none of them throws.
            Assert.Null(executer.ExecQuery(Constants.Constants.AcmGetOption));
            Assert.Null(new DataExecuter().ExecScalar("SELECT 1"));
            Assert.False(new DataExecuter().ExecCommand("SELECT 1"));
        }

        // A failed query leaves the job history empty and the distributor unset.
        [Fact]
        public void JobHistoryAndDistributorOfAMissingServerAreEmpty()
        {
            Assert.Empty(JobHistoryHelper.GetSubsecriperJobHistory(Net.App.FileInfo.DatabaseName, Constants.Constants.CoreTable, "Branch", 1, 24));
            Assert.Empty(JobHistoryHelper.GetPublisherJobHistory(Net.App.FileInfo.DatabaseName, Constants.Constants.CoreTable, 1, 24));
            // The unset distributor has an empty login, not null.
            Assert.Equal(string.Empty, DistributorHelper.GetDistributorServer().WindowsLogin);
        }
    }
}
