using System.Windows;
using NanoDropOne.Clients.Core.Interfaces.Security;

namespace Pegasus.Client.Core.Infrastructure
{
    /// <summary>
    /// Application-wide settings, set by the host at start.
    /// </summary>
    public static class GlobalSettings
    {
        /// <summary>
        /// The application's main window; read on each access, so no WPF object is held here.
        /// </summary>
        public static Window MainWindow => Application.Current?.MainWindow;

        public static ISecurityService SecurityService { get; set; }

        public static bool HasNoSecurity { get; set; }

        public static bool UseLocalSecurityServer { get; set; }

        public static string DataSecurityServerName { get; set; }
    }
}
