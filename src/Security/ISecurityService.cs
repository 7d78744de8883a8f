/*
 * Implemented twice here: SecurityService answers from an ISecurityClient server connection and
 * NoDsSecurityService without one, and the host stores the chosen one in
 * GlobalSettings.SecurityService.
 */
using System;
using System.Collections.Generic;
using SecurityInterfaces;

namespace NanoDropOne.Clients.Core.Interfaces.Security
{
    /// <summary>
    /// Sign-in, policies, access checks and auditing, with or without a data-security server.
    /// </summary>
    public interface ISecurityService
    {
        bool AuthenticateUser();

        string CurrentUserName { get; }

        bool GetBooleanPolicyValue(string policyName);

        string GetStringPolicyValue(string policyName);

        void Logoff();

        /// <summary>
        /// Only id, category and severity are required; the rest default to null, empty strings and
        /// an empty Guid.
        /// </summary>
        void AddAuditEvent(AuditEventId id, AuditEventCategory category, AuditEventSeverity severity, IEnumerable<string> arguments = null,
            string details = "", Guid objectId = new Guid(), string objectName = "");

        IReadOnlyList<string> SignatureReasons { get; }

        bool IsAccessAllowed(string accessItemName);
    }
}
