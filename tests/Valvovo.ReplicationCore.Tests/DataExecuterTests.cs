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
            executer.AddParam("LastHostName");

            Assert.Null(executer.ExecQuery(Constants.Constants.AcmGetOption));
            Assert.Null(new DataExecuter().ExecScalar("SELECT 1"));
        }
    }
}
