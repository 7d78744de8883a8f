/*
 * Runs the security library once from the command line against an in-memory server. It reads a
 * password and an optional --no-security flag and fills GlobalSettings. It then prints the current
 * user, one access check, two policies and the signature reasons. Next it checks the password
 * through LogonViewModel, logs off and lists the audit records the in-memory server received.
 * GlobalSettings.SecurityService is set before the password check, since SecurityTests shows that
 * check writes its audit record through that setting.
 */
using System;
using System.Linq;
using System.Security;
using NanoDropOne.Clients.Core.Interfaces.Security;
using Pegasus.Client.Core.Infrastructure;
using Pegasus.Client.Core.Infrastructure.Logon;
using Pegasus.Client.Core.Infrastructure.Security;
using Pegasus.Client.Core.Infrastructure.Services;
using SecurityClient;

namespace Example
{
    /// <summary>
    /// Sets the library up as a host does, then checks a password and logs off.
    /// </summary>
    internal static class Program
    {
        private static int Main(string[] args)
        {
            // The password is the last argument that is not the flag, so "--no-security pw" and
            // "pw --no-security" both give "pw"; with no arguments, or only the flag, it is null.
            var password = args.LastOrDefault(arg => arg != "--no-security");
            if (password == null)
            {
                Console.Error.WriteLine("usage: dotnet run --project example -- [--no-security] PASSWORD");
                return 2;
            }

            GlobalSettings.HasNoSecurity = args.Contains("--no-security");
            GlobalSettings.UseLocalSecurityServer = true;

            var server = new InMemorySecurityClient
            {
                PermittedAccessItems = { "1" },
                BooleanPolicies = { ["options AllowDataDelete"] = true },
                StringPolicies = { ["options DefaultFolder"] = @"C:\Data" },
                SignatureReasons = { "Reviewed", "Approved" }
            };
            // In the --no-security mode the in-memory server is never handed to any service, so it
            // receives no audit records and the count printed below is 0.
            GlobalSettings.SecurityService = GlobalSettings.HasNoSecurity
                ? (ISecurityService)new NoDsSecurityService()
                : new SecurityService(server, new UserInteractionService());

            var security = GlobalSettings.SecurityService;
            Console.WriteLine($"Current user: {security.CurrentUserName}");
            Console.WriteLine($"Access item 1 allowed: {security.IsAccessAllowed("1")}");
            Console.WriteLine($"Policy options AllowDataDelete: {security.GetBooleanPolicyValue("options AllowDataDelete")}");
            Console.WriteLine($"Policy options DefaultFolder: \"{security.GetStringPolicyValue("options DefaultFolder")}\"");
            Console.WriteLine($"Signature reasons: [{string.Join(", ", security.SignatureReasons)}]");

            var securePassword = new SecureString();
            foreach (var c in password)
            {
                securePassword.AppendChar(c);
            }

            var accepted = new LogonViewModel { Username = security.CurrentUserName }.CheckPassWord(securePassword);
            Console.WriteLine($"Password accepted: {accepted}");

            security.Logoff();
            Console.WriteLine($"Audit records received: {server.AuditLog.Count}");
            foreach (var record in server.AuditLog)
            {
                // Arguments is null when a record was added without any, so an empty sequence is
                // joined instead.
                Console.WriteLine($"  {record.EventId} ({record.Severity}) {string.Join(" ", record.Arguments ?? Enumerable.Empty<string>())}");
            }

            return 0;
        }
    }
}
