/*
 * Declares two ways to run an action: Invoke and BeginInvoke.
 */
using System;

namespace Pegasus.Client.Core.Infrastructure.Services
{
    public interface IDispatcherService
    {
        void Invoke(Action action);
        void BeginInvoke(Action action);
    }
}
