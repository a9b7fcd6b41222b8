/*
 * Returns whatever EncodedStrings.StringTable holds for a numeric id, to code in this assembly.
 */
using System.Runtime.CompilerServices;

namespace Valvovo.ReplicationCore.Constants
{
    internal static class ProtectedStrings
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Get(int id)
        {
            return EncodedStrings.StringTable.Get(id);
        }
    }
}
