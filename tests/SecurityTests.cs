using System;
using System.Collections.Generic;
using System.Linq;
using System.Security;
using NanoDropOne.Clients.Core.Interfaces.Security;
using Pegasus.Client.Core.Infrastructure;
using Pegasus.Client.Core.Infrastructure.Logon;
using Pegasus.Client.Core.Infrastructure.Security;
using Pegasus.Client.Core.Infrastructure.Services;
using Pegasus.Client.Core.Resources.Localization;
using SecurityClient;
using SecurityInterfaces;
using Xunit;

// GlobalSettings and ACCOUNT_PASSWORD are process-wide.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Pegasus.Client.Core.Infrastructure.Tests
{
    public class SecurityTests
    {
        /// <summary>
        /// Replaces the password prompt and error dialog: VerifyPassword records which user it was
        /// asked about and answers with PasswordAccepted, and ShowErrorMessage keeps only the
        /// message, so tests can check whether a prompt or an error happened.
        /// </summary>
        private sealed class RecordingUserInteraction : IUserInteractionService
        {
            public bool PasswordAccepted;
            public readonly List<string> PromptedUsers = new List<string>();
            public readonly List<string> Errors = new List<string>();

            public bool VerifyPassword(string userName)
            {
                PromptedUsers.Add(userName);
                return PasswordAccepted;
            }

            public void ShowErrorMessage(string title, string message) => Errors.Add(message);
        }

        /// <summary>
        /// Every member throws TimeoutException, so the test using it shows that SecurityService
        /// turns server failures into a denial, false or an empty string rather than letting the
        /// exception escape.
        /// </summary>
        private sealed class UnreachableSecurityClient : ISecurityClient
        {
            public void Connect(string serverName, string applicationName) => throw new TimeoutException();
            public bool AccessPermitted(string accessItemName) => throw new TimeoutException();
            public bool GetBooleanPolicyValue(string policyName) => throw new TimeoutException();
            public string GetStringPolicyValue(string policyName) => throw new TimeoutException();
            public void AddToAuditLog(AuditLogData data) => throw new TimeoutException();
            public IReadOnlyList<string> SignatureReasons => throw new TimeoutException();
        }

        /// <summary>
        /// Filled like the example's server, so access item "1", one Boolean and one string policy
        /// and two signature reasons exist; a test may empty it because the instance is not shared
        /// between tests.
        /// </summary>
        private readonly InMemorySecurityClient _client = new InMemorySecurityClient
        {
            PermittedAccessItems = { "1" },
            BooleanPolicies = { ["options AllowDataDelete"] = true },
            StringPolicies = { ["options DefaultFolder"] = "C:\\Data" },
            SignatureReasons = { "Reviewed", "Approved" }
        };

        private readonly RecordingUserInteraction _ui = new RecordingUserInteraction();

        public SecurityTests()
        {
            GlobalSettings.HasNoSecurity = false;
            GlobalSettings.UseLocalSecurityServer = false;
            GlobalSettings.DataSecurityServerName = null;
        }

        private static SecureString Secure(string text)
        {
            var secure = new SecureString();
            foreach (var c in text)
            {
                secure.AppendChar(c);
            }
            return secure;
        }

        /// <summary>
        /// First row: with the local server chosen, the given name is ignored, the client connects
        /// to "localhost" and an accepted prompt gives true. Second row: the named server is used
        /// and a refused prompt gives false. Both prompt once, for the account's user name, with no
        /// error.
        /// </summary>
        [Theory]
        [InlineData(true, "ds-server", true, "localhost")]
        [InlineData(false, "ds-server", false, "ds-server")]
        public void AuthenticateUser_ConnectsToTheChosenServerAndReturnsThePasswordPrompt(bool useLocal, string serverName, bool accepted, string expectedServer)
        {
            GlobalSettings.UseLocalSecurityServer = useLocal;
            GlobalSettings.DataSecurityServerName = serverName;
            _ui.PasswordAccepted = accepted;

            Assert.Equal(accepted, new SecurityService(_client, _ui).AuthenticateUser());
            Assert.Equal(expectedServer, _client.ServerName);
            Assert.Equal(new[] { Environment.UserName }, _ui.PromptedUsers);
            Assert.Empty(_ui.Errors);
        }

        [Fact]
        public void AuthenticateUser_WithNoSecurity_ShowsAnErrorWithoutConnecting()
        {
            // HasNoSecurity takes precedence over UseLocalSecurityServer: one error is shown,
            // Connect never runs, so ServerName stays null, and nobody is prompted.
            GlobalSettings.HasNoSecurity = true;
            GlobalSettings.UseLocalSecurityServer = true;

            Assert.False(new SecurityService(_client, _ui).AuthenticateUser());
            Assert.Single(_ui.Errors);
            Assert.Null(_client.ServerName);
            Assert.Empty(_ui.PromptedUsers);
        }

        [Fact]
        public void AuthenticateUser_WithoutAccessToTheApplication_RefusesBeforeThePrompt()
        {
            // The local server lets Connect succeed, and emptying the permitted items makes the
            // access check fail, so the only error is SecurityNoPermission and the prompt never
            // runs.
            GlobalSettings.UseLocalSecurityServer = true;
            _client.PermittedAccessItems.Clear();

            Assert.False(new SecurityService(_client, _ui).AuthenticateUser());
            Assert.Equal(new[] { Strings.SecurityNoPermission }, _ui.Errors);
            Assert.Empty(_ui.PromptedUsers);
        }

        [Fact]
        public void QueriesAndLogoff_GoToTheServer()
        {
            var service = new SecurityService(_client, _ui);

            Assert.True(service.IsAccessAllowed("1"));
            Assert.False(service.IsAccessAllowed("2"));
            Assert.True(service.GetBooleanPolicyValue("options AllowDataDelete"));
            Assert.Equal("C:\\Data", service.GetStringPolicyValue("options DefaultFolder"));
            Assert.Equal(new[] { "Reviewed", "Approved" }, service.SignatureReasons);

            // Logoff sends exactly one audit record, a low-severity UserLogOff.
            service.Logoff();

            var record = Assert.Single(_client.AuditLog);
            Assert.Equal(AuditEventId.UserLogOff, record.EventId);
            Assert.Equal(AuditEventSeverity.Low, record.Severity);
        }

        [Fact]
        public void UnreachableServer_DeniesAndReadsEmptyWithoutThrowing()
        {
            var service = new SecurityService(new UnreachableSecurityClient(), _ui);

            Assert.False(service.IsAccessAllowed("1"));
            Assert.False(service.GetBooleanPolicyValue("options AllowDataDelete"));
            Assert.Equal("", service.GetStringPolicyValue("options DefaultFolder"));
            // Passes only if AddAuditEvent keeps the client's exception from escaping.
            service.AddAuditEvent(AuditEventId.UserLogOn, AuditEventCategory.Application, AuditEventSeverity.Low);
        }

        [Fact]
        public void NoDsSecurityService_GrantsOnlyTheThreeOptionsPolicies()
        {
            // Without a server these answers are fixed: the three options policies asked for are
            // true and another is false. Access item "1" is allowed and sign-in succeeds without a
            // prompt. String policies are empty and there are no signature reasons.
            ISecurityService service = new NoDsSecurityService();

            Assert.True(service.GetBooleanPolicyValue("options AllowMethodCreate"));
            Assert.True(service.GetBooleanPolicyValue("options AllowMethodDelete"));
            Assert.True(service.GetBooleanPolicyValue("options AllowDataDelete"));
            Assert.False(service.GetBooleanPolicyValue("options AllowDataExport"));
            Assert.True(service.IsAccessAllowed("1"));
            Assert.True(service.AuthenticateUser());
            Assert.Equal("", service.GetStringPolicyValue("options DefaultFolder"));
            Assert.Empty(service.SignatureReasons);
        }

        [Fact]
        public void CheckPassWord_AuditsTheOutcomeThroughTheSecurityService()
        {
            // ACCOUNT_PASSWORD holds the password the logon check compares against; it and the
            // global service are cleared in finally, even when an assertion fails, so no later
            // test sees them.
            Environment.SetEnvironmentVariable("ACCOUNT_PASSWORD", "secret");
            GlobalSettings.SecurityService = new SecurityService(_client, _ui);
            var viewModel = new LogonViewModel { Username = Environment.UserName };
            try
            {
                Assert.True(viewModel.CheckPassWord(Secure("secret")));
                Assert.False(viewModel.CheckPassWord(Secure("wrong")));
            }
            finally
            {
                Environment.SetEnvironmentVariable("ACCOUNT_PASSWORD", null);
                GlobalSettings.SecurityService = null;
            }

            // Records arrive in call order: the right password gives UserLogOn and the wrong one
            // UserLogonFailed, which is High severity and carries the user name as its only
            // argument.
            Assert.Equal(new List<AuditEventId> { AuditEventId.UserLogOn, AuditEventId.UserLogonFailed }, _client.AuditLog.Select(r => r.EventId).ToList());
            var failure = _client.AuditLog[1];
            Assert.Equal(AuditEventSeverity.High, failure.Severity);
            Assert.Equal(new[] { Environment.UserName }, failure.Arguments);
        }

        [Fact]
        public void CancelClickCommand_RaisesRequestClose()
        {
            var viewModel = new LogonViewModel();
            var closed = 0;
            viewModel.RequestClose += (s, e) => closed++;

            // Executing the cancel command with a null parameter raises RequestClose once.
            viewModel.CancelClickCommand.Execute(null);

            Assert.Equal(1, closed);
        }
    }
}
