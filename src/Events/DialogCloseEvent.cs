/*
 * Two Prism pub-sub events, each carrying a string payload.
 */
using Prism.Events;

namespace Pegasus.Client.Core.Infrastructure.Events
{
    public class DialogCloseEvent : PubSubEvent<string>
    {
    }

    public class CompleteStandardsUserActionEvent : PubSubEvent<string>
    {
    }
}
