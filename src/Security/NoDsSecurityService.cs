using System.Collections.Generic;
using Client.Utilities;
using NanoDropOne.Clients.Core.Interfaces.Security;
using SecurityInterfaces;

namespace Pegasus.Client.Core.Infrastructure.Security
{
    /// <summary>
    /// Provides security service when service is not available
    /// </summary>
    public class NoDsSecurityService : ISecurityService
    {
        private string _currentUsername;

        public bool AuthenticateUser()
        {
            return true;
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
            // Without a security server, only these three policies are granted and every other
            // policy is denied.
            return policyName == "options AllowMethodCreate"
                || policyName == "options AllowMethodDelete"
                || policyName == "options AllowDataDelete";
        }

        public string GetStringPolicyValue(string policyName)
        {
            return string.Empty;
        }

        public void Logoff()
        {
            
        }

        /// <summary>
        /// Audit events are discarded when no security server is used.
        /// </summary>
        public void AddAuditEvent(AuditEventId id, AuditEventCategory category, AuditEventSeverity severity, IEnumerable<string> arguments = null,
            string details = "", System.Guid objectID = new System.Guid(), string objectName = "")
        {
        }

        /// <summary>
        /// Returns a new empty list on every read.
        /// </summary>
        public IReadOnlyList<string> SignatureReasons => new List<string>();

        /// <summary>
        /// Checks to see if access is allowed
        /// </summary>
        /// <param name="accessItemName"></param>
        /// <returns></returns>
        public bool IsAccessAllowed(string accessItemName)
        {
            return true;
        }
    }
}
