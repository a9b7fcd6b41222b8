// An example host: it does the part of the Valvovo ERP that opens the replication manager.
using System;
using System.IO;
using System.Text.Json;
using System.Windows;

namespace Valvovo.ReplicationCore.Start
{
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            var settings = JsonSerializer.Deserialize<HostSettings>(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "hostsettings.json")));
            Net.App.FileInfo.ServerName = settings.ServerName;
            Net.App.FileInfo.DatabaseName = settings.DatabaseName;
            Net.App.FileInfo.FileName = settings.FileName;
            Net.App.FileInfo.ServerLoginName = settings.ServerLoginName;
            Net.App.FileInfo.ServerPassword = settings.ServerPassword;

            Bootstrapper.Initialize();

            // The ERP passes the subscriber count its licence allows; this example has no licence.
            new Application().Run(new Views.ReplicationMangerWnd(0));
        }

        private sealed class HostSettings
        {
            public string ServerName { get; set; }
            public string DatabaseName { get; set; }
            public string FileName { get; set; }
            public string ServerLoginName { get; set; }
            public string ServerPassword { get; set; }
        }
    }
}
