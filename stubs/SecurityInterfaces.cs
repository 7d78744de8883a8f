// Stand-in for the data-security server's shared interface library: the audit types that
// SecurityService and LogonViewModel use.
using System;
using System.Collections.Generic;

namespace SecurityInterfaces
{
    public enum AuditEventId
    {
        UserLogOn,
        UserLogonFailed,
        UserLogOff
    }

    public enum AuditEventCategory
    {
        Application
    }

    public enum AuditEventSeverity
    {
        Low,
        High
    }

    public class AuditLogData
    {
        public AuditEventId EventId { get; set; }
        public AuditEventCategory Category { get; set; }
        public AuditEventSeverity Severity { get; set; }
        public IEnumerable<string> Arguments { get; set; }
        public string Details { get; set; }
        public Guid ObjectID { get; set; }
        public string ObjectName { get; set; }
    }
}
