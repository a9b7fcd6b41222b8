/*
 * Gives ServerHelper2 a private lookup of strings by numeric id in EncodedStrings.StringTable.
 */
using System.Runtime.CompilerServices;

namespace Valvovo.ReplicationCore.Helper
{
    internal partial class ServerHelper2
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string XorString(int id)
        {
            return EncodedStrings.StringTable.Get(id);
        }
    }
}
