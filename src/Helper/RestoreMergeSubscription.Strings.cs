/*
 * Gives RestoreMergeSubscription a private lookup of strings by numeric id in
 * EncodedStrings.StringTable.
 */
using System.Runtime.CompilerServices;

namespace Valvovo.ReplicationCore.Helper
{
    public partial class RestoreMergeSubscription
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string XorString(int id)
        {
            return EncodedStrings.StringTable.Get(id);
        }
    }
}
