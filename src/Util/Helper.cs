using Pegasus.Client.Core.Resources.Localization;

namespace Pegasus.Client.Core.Infrastructure.Util
{
    public static class Helper
    {
        /// <summary>
        /// The display name of an application type name, e.g. "DsDNA" gives "dsDNA". A name with
        /// no display name of its own is returned as it is.
        /// </summary>
        public static string GetApplicationDisplayName(string applicationName)
        {
            return Strings.ResourceManager.GetString(applicationName) ?? applicationName;
        }
    }
}
