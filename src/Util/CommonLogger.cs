using Microsoft.Extensions.Logging;

namespace Pegasus.Common.Utilities
{
    /// <summary>
    /// Hands out loggers from one shared factory that writes to the console.
    /// </summary>
    public static class CommonLogger
    {
        private static readonly ILoggerFactory Factory = LoggerFactory.Create(builder => builder.AddConsole());

        public static ILogger GetCurrent(string name)
        {
            return Factory.CreateLogger(name);
        }
    }
}
