/*
 * Wraps the WPF application dispatcher so actions run on the UI thread, either blocking through
 * Invoke or queued through BeginInvoke.
 */
using System;
using System.Windows;

namespace Pegasus.Client.Core.Infrastructure.Services
{
    public class DispatcherService : IDispatcherService
    {
        private readonly System.Windows.Threading.Dispatcher _dispatcher;

        public DispatcherService()
        {
            // Application.Current must already exist here, because its dispatcher is captured once
            // at construction.
            _dispatcher = Application.Current.Dispatcher;
        }

        public void Invoke(Action action)
        {
            _dispatcher.Invoke(action);
        }

        public void BeginInvoke(Action action)
        {
            _dispatcher.BeginInvoke(action);
        }
    }
}
