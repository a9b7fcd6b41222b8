using System.Runtime.CompilerServices;

namespace Valvovo.ReplicationCore.Tests
{
    internal static class HostStart
    {
        // The host initialises the module before it opens any window; the tests start the same way.
        [ModuleInitializer]
        internal static void Initialize()
        {
            // The tcp: prefix and ",1" send the client over TCP to port 1 of this machine.
            Net.App.FileInfo.ServerName = "tcp:127.0.0.1,1";
            Net.App.FileInfo.DatabaseName = "ValvovoTest";
            // FileInfo is set first, so Bootstrapper.Initialize already sees the test server.
            Bootstrapper.Initialize();
        }
    }
}
