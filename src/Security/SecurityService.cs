/*
 * Client-side security service that works through an ISecurityClient. AuthenticateUser must run
 * first: it connects to a local or configured server, checks an initial access permission and then
 * prompts for the password through IUserInteractionService. The other methods pass access, policy
 * and audit requests to the same client. Each turns any exception into a log entry and a fixed
 * fallback value: false, an empty string, or nothing for audits.
 */
using Microsoft.Extensions.Logging;
using NanoDropOne.Clients.Core.Interfaces.Security;
using Pegasus.Client.Core.Infrastructure.Services;
using SecurityClient;
using SecurityInterfaces;
using System;
using System.Collections.Generic;
using Client.Utilities;
using Pegasus.Client.Core.Resources.Localization;
using Pegasus.Common.Utilities;

namespace Pegasus.Client.Core.Infrastructure.Security
{
    public class SecurityService : ISecurityService
    {
        private readonly ISecurityClient _securityNamedPipeClient;
        private readonly IUserInteractionService _userInteractionService;
        private const string ApplicationName = "NanoDrop One";
        private readonly Dictionary<string,bool> _accessPermitCache;
        /// <summary>
        /// Protected, so derived classes share the same logger.
        /// </summary>
        protected ILogger Logger;
        private string _currentUsername;

        /// <summary>
        /// Instantiate a new instance of the pegasus security service
        /// </summary>
        /// <param name="securityNamedPipeClient">Pegasus security client</param>
        /// <param name="userInteractionService">WPF dialog support object</param>
        public SecurityService(ISecurityClient securityNamedPipeClient, IUserInteractionService userInteractionService)
        {
            // Both dependencies are required, so a null fails construction at once rather than at
            // first use.
            _securityNamedPipeClient = securityNamedPipeClient ?? throw new ArgumentNullException("securityNamedPipeClient");
            _userInteractionService = userInteractionService ?? throw new ArgumentNullException("userInteractionService");
            _accessPermitCache = new Dictionary<string, bool>();

            Logger = CommonLogger.GetCurrent("SecurityService");
        }

        /// <summary>
        /// Returns the set of signature reasons as defined in the security application
        /// </summary>
        public IReadOnlyList<string> SignatureReasons => _securityNamedPipeClient.SignatureReasons;

        /// <summary>
        /// Checks to see if access is allowed
        /// </summary>
        /// <param name="accessItemName"></param>
        /// <returns></returns>
        public bool IsAccessAllowed(string accessItemName)
        {
            // Any failure to reach or query the client counts as access denied, so callers never
            // see the exception.
            try
            {
                return _securityNamedPipeClient.AccessPermitted(accessItemName);
            }
            catch (Exception e)
            {
                Logger.LogWarning($@"Unable to check access permission for {accessItemName}. Error: {e.Message}");
                return false;
            }
        }

        /// <summary>
        /// Authenticate user
        /// </summary>
        /// <returns>True is successfully authenticate user</returns>
        public bool AuthenticateUser()
        {
            // The Windows account name is used both for logging and for the password prompt.
            var username = Environment.UserName;
            Logger.LogInformation("Authenticating user {username}", username);
            try
            {
                // Throwing here sends the no-security configuration through the catch below, so it
                // too shows an error and returns false.
                if (GlobalSettings.HasNoSecurity)
                {
                    throw new NotSupportedException();
                }

                if (GlobalSettings.UseLocalSecurityServer)
                {
                    _securityNamedPipeClient.Connect("localhost", ApplicationName);
                }
                else
                {
                    _securityNamedPipeClient.Connect(GlobalSettings.DataSecurityServerName, ApplicationName);
                }

                // A refused permission stops before the password prompt and tells the user why.
                if (!_securityNamedPipeClient.AccessPermitted("1"))
                {
                    _userInteractionService.ShowErrorMessage(ApplicationName, Strings.SecurityNoPermission);
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Any connection or permission error is logged and shown to the user with its
                // message.
                Logger.LogInformation(ex, nameof(AuthenticateUser));
                _userInteractionService.ShowErrorMessage(ApplicationName, ex.Message);

                return false;
            }

            // Reached only after the connection and the permission check succeed. The result of
            // the password dialog becomes the return value.
            return _userInteractionService.VerifyPassword(username);
        }

        
        /// <summary>
        /// Gets current logon user. If previously instantiate, returns it.
        /// </summary>
        public string CurrentUserName => _currentUsername ?? (_currentUsername = NetworkUtilities.CurrentUserFullName);

        /// <summary>
        /// Gets the value of the specified policy
        /// </summary>
        public bool GetBooleanPolicyValue(string policyName)
        {
            // Starts as false, so a failed lookup reads as a disabled policy.
            bool policyValue = false;
            try
            {
                policyValue = _securityNamedPipeClient.GetBooleanPolicyValue(policyName);
            }
            catch (Exception ex)
            {
                Logger.LogError($@"Failed to get policy value of [{policyName}]. Error: {ex.Message}");
            }
            return policyValue;
        }

        public string GetStringPolicyValue(string policyName)
        {
            // An empty string is the fallback when the lookup fails.
            string stringValue = string.Empty;
            try
            {
                stringValue = _securityNamedPipeClient.GetStringPolicyValue(policyName);
            }
            catch (Exception ex)
            {
                Logger.LogError($"Failed to get policy value of [{policyName}]. Error: {ex.Message}");
            }
            return stringValue;
        }

        public void Logoff()
        {
            // Logging off only writes an audit record, and no connection state is changed here.
            AddAuditEvent(
                AuditEventId.UserLogOff,
                AuditEventCategory.Application,
                AuditEventSeverity.Low);
            
        }

        public void AddAuditEvent(
                        AuditEventId id,
                        AuditEventCategory category,
                        AuditEventSeverity severity,
                        IEnumerable<string> arguments = null,
                        string details = "",
                        Guid objectId = new Guid(),
                        string objectName = "")
        {
            // Audit failures are logged as warnings and swallowed, so callers such as Logoff and
            // the logon check never fail because of auditing.
            try
            {
                AuditLogData data = new AuditLogData
                {
                    Arguments = arguments,
                    Category = category,
                    EventId = id,
                    Details = details,
                    Severity = severity,
                    ObjectID = objectId,
                    ObjectName = objectName
                };

                // The object name is passed as the log message template and the details as its
                // single argument.
                Logger.LogInformation(data.ObjectName, data.Details);
                _securityNamedPipeClient.AddToAuditLog(data);
            }
            catch (Exception e)
            {
                Logger.LogWarning(e, nameof(AddAuditEvent));
            }
        }
    }
}
