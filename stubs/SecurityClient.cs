// Stand-in for the data-security server's client library. The server can't be had here, so
// InMemorySecurityClient holds its data in memory, filled by whoever creates it, and keeps the
// audit records it is sent.
using System;
using System.Collections.Generic;
using SecurityInterfaces;

namespace SecurityClient
{
    public interface ISecurityClient
    {
        void Connect(string serverName, string applicationName);
        bool AccessPermitted(string accessItemName);
        bool GetBooleanPolicyValue(string policyName);
        string GetStringPolicyValue(string policyName);
        void AddToAuditLog(AuditLogData data);
        IReadOnlyList<string> SignatureReasons { get; }
    }

    public class InMemorySecurityClient : ISecurityClient
    {
        public string ServerName { get; private set; }
        public string ApplicationName { get; private set; }
        public HashSet<string> PermittedAccessItems { get; } = new HashSet<string>();
        public Dictionary<string, bool> BooleanPolicies { get; } = new Dictionary<string, bool>();
        public Dictionary<string, string> StringPolicies { get; } = new Dictionary<string, string>();
        public List<string> SignatureReasons { get; } = new List<string>();
        public List<AuditLogData> AuditLog { get; } = new List<AuditLogData>();

        IReadOnlyList<string> ISecurityClient.SignatureReasons => SignatureReasons;

        public void Connect(string serverName, string applicationName)
        {
            if (string.IsNullOrEmpty(serverName))
            {
                throw new ArgumentException("No data-security server name is given.", nameof(serverName));
            }

            ServerName = serverName;
            ApplicationName = applicationName;
        }

        public bool AccessPermitted(string accessItemName) => PermittedAccessItems.Contains(accessItemName);

        public bool GetBooleanPolicyValue(string policyName) => Lookup(BooleanPolicies, policyName);

        public string GetStringPolicyValue(string policyName) => Lookup(StringPolicies, policyName);

        public void AddToAuditLog(AuditLogData data) => AuditLog.Add(data);

        private static T Lookup<T>(Dictionary<string, T> policies, string policyName)
        {
            if (!policies.TryGetValue(policyName, out var value))
            {
                throw new KeyNotFoundException($"The server holds no policy [{policyName}].");
            }

            return value;
        }
    }
}
