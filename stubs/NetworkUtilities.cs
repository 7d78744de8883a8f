// Stand-in for the operating system's account services: the current user's name, and a password
// check against the password held in the environment variable ACCOUNT_PASSWORD.
using System;
using System.Net;
using System.Security;

namespace Client.Utilities
{
    public static class NetworkUtilities
    {
        public static string CurrentUserFullName => Environment.UserName;

        public static bool VerifyPassword(string userName, SecureString password)
        {
            var accountPassword = Environment.GetEnvironmentVariable("ACCOUNT_PASSWORD");
            return accountPassword != null
                && string.Equals(userName, CurrentUserFullName, StringComparison.OrdinalIgnoreCase)
                && new NetworkCredential(string.Empty, password).Password == accountPassword;
        }
    }
}
