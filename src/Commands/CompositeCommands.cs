/*
 * Holds three shared Prism CompositeCommand instances in static fields, so any module can register
 * its own child commands with them.
 */
using Prism.Commands;

namespace Pegasus.Client.Core.Infrastructure.Commands
{
    public static class CompositeCommands
    {
        public static CompositeCommand DoBlankCommand = new CompositeCommand();
        public static CompositeCommand DoSampleCommand = new CompositeCommand();
        public static CompositeCommand ExitCommand = new CompositeCommand();
    }
}
