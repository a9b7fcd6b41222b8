using System.Linq;
using Valvovo.ReplicationCore.Helper;
using Valvovo.ReplicationCore.Helper.SqlDataHelper;
using Valvovo.ReplicationCore.Models;
using Xunit;

namespace Valvovo.ReplicationCore.Tests
{
    // Its own class, so that it waits out the client's connect timeout beside DataExecuterTests.
    public class ServerConnectionTests
    {
        // SMO writes the connection strings of a named server; the SQL client must read them.
        [Theory]
        [InlineData(ServerModel.DbAuthenType.SQLSERVER)]
        [InlineData(ServerModel.DbAuthenType.WINDOWS)]
        public void AMissingNamedServerFailsItsConnectionTest(ServerModel.DbAuthenType authentication)
        {
            var server = new ServerModel
            {
                ServerName = Net.App.FileInfo.ServerName,
                DbAuthen = authentication,
                ServerLogin = "sa",
                ServerPassword = "secret"
            };

            // A missing server makes the test give false, not throw.
            Assert.False(ServerHelper2.TestConnection(server));
            // The last argument is true only for Windows authentication.
            var connection = new ValvovoConnection(server.ServerName, server.ServerLogin, server.ServerPassword,
                authentication == ServerModel.DbAuthenType.WINDOWS);
            // A failed connection gives an empty list of databases.
            Assert.Empty(CommonMethod.GetValvovoDatabases(connection).ToList());
        }
    }
}
