/*
 * Checks a user name and password first against the domain and then against the local machine's
 * accounts, and accepts the pair if either check succeeds.
 */
using System.DirectoryServices.AccountManagement;
using System.Runtime.CompilerServices;
using System;

namespace Valvovo.ReplicationCore.Helper
{
    internal class CredentialValidator
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool ValidateCredentials(string userName, string password)
        {
            bool isDomainValid = false;
            bool isMachineValid = false;

            try
            {
                using var principalContext = new PrincipalContext(ContextType.Domain);

                var user = userName.Contains("\\") ? userName.Substring(userName.IndexOf("\\") + 1) : userName;

                isDomainValid = (principalContext.ValidateCredentials(user, password));
            }
            catch (Exception ex) { }

            try
            {
                using var principalContext = new PrincipalContext(ContextType.Machine);

                var user = userName.Contains("\\") ? userName.Substring(userName.IndexOf("\\") + 1) : userName;

                isMachineValid = (principalContext.ValidateCredentials(user, password));
            }
            catch (Exception ex) { }


            return isDomainValid | isMachineValid;
        }
    }
}
