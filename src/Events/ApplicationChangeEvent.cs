/*
 * Prism pub-sub event whose payload is an application view name.
 */
using Prism.Events;

namespace Pegasus.Client.Core.Infrastructure.Events
{
    public class ApplicationChangeEvent : PubSubEvent<ApplicationViewName>
    { 
    }

}
