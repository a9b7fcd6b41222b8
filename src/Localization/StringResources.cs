/*
 * Exposes the ResourceManager of global ReplicationCore.Properties.Resources as the one place to
 * look up resources.
 */
using System.Resources;

namespace Valvovo.ReplicationCore.Localization
{
    public static class StringResources
    {
        public static ResourceManager Source
        {
            get { return global::ReplicationCore.Properties.Resources.ResourceManager; }
        }
    }
}
