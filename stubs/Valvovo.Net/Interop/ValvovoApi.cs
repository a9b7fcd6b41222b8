// Stand-in for the Valvovo.Net host framework (Valvovo.Net.Interop): the real framework is not available here. Only the members this module calls.
using System;
using Valvovo.Net.Data;

namespace Valvovo.Net.Interop
{
    /// <summary>
    /// Calls into the host application.
    /// </summary>
    public static class ValvovoApi
    {
        private const string InstanceKey = "VelmetixInstance";
        private static readonly object sync = new object();

        /// <summary>
        /// The identity of this installation of the host (a GUID, made on first use and kept in the option store),
        /// which crash reports carry so that reports from one installation can be told apart.
        /// </summary>
        public static string GetVelmetixInstance()
        {
            lock (sync)
            {
                string instance = ValvovoDb.GetOption(InstanceKey, null);
                if (string.IsNullOrEmpty(instance))
                {
                    instance = Guid.NewGuid().ToString("D");
                    ValvovoDb.AddOption(InstanceKey, instance);
                }
                return instance;
            }
        }
    }
}
