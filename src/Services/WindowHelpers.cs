using System;
using System.Windows;

namespace Pegasus.Client.Core.Infrastructure.Services
{
    /// <summary>
    /// Helper methods for WPF windows
    /// </summary>
    public static class WindowHelpers
    {
        /// <summary>
        /// When creating a window as popup to be modal, set the owner window
        /// </summary>
        /// <param name="popup">New popup window</param>
        /// <param name="targetParent">Owning window</param>
        /// <returns>Created window to be used as new owner</returns>
        public static Window SetWindowParent(Window popup, Window targetParent)
        {
            // A non-null return means a hidden owner window was created here, and the caller is
            // responsible for closing it. Null means the given parent was used.
            if (targetParent == null)
            {
                popup.Owner = CreateParent();
                return popup.Owner;
            }

            try
            {
                popup.Owner = targetParent;
                return null;
            }
            catch (InvalidOperationException)
            {
                popup.Owner = CreateParent();
                return popup.Owner;
            }
        }

        /// <summary>
        /// Parent window is invisible
        /// </summary>
        /// <returns>Window to be used as currently active window</returns>
        private static Window CreateParent()
        {
            var dialogOwner = new Window
            {
                Height = 0,
                ShowInTaskbar = false,
                Topmost = true,
                Visibility = Visibility.Hidden,
                Width = 0,
                WindowStartupLocation = WindowStartupLocation.CenterScreen
            };

            // The owner must be shown before it can own a popup. Zero size and Hidden keep it
            // invisible.
            dialogOwner.Show();
            return dialogOwner;
        }
    }
}
