using System;
using System.Windows;

namespace Pegasus.Client.Core.Infrastructure.Services
{
    /// <summary>
    /// 	InformationDialogService is a class that will provide logic for opening the information dialog from within a ViewModel in MVVM pattern.
    /// </summary>
    public class InformationDialogService : IInformationDialogService
    {

        /// <summary>
        /// 	The Splash property returns the open Window that displays the information dialog.
        /// </summary>
        private static Window mSplash;
        /// <summary>
        /// One static window is shared by every service instance, so opening from one instance
        /// replaces what another instance closes.
        /// </summary>
        public static Window Splash
        {
            get { return mSplash; }
            set { mSplash = value; }
        }

        /// <summary>
        /// 	The CloseDialog method closes the information dialog and releases the system resource.
        /// </summary>        
        public void CloseDialog()
        {
            // Calling this with no dialog opened is a no-op.
            if (mSplash != null)
            {
                // The field still holds the closed window afterward, so a second call closes it
                // again.
                mSplash.Close();

                if (mSplash is IDisposable)
                {
                    (mSplash as IDisposable).Dispose();
                }
            }
        }

        /// <summary>
        /// 	The OpenDialog method opens the information dialog.
        /// </summary>
        public void OpenDialog()
        {
            try
            {
                // Each call creates a new window and overwrites the reference, so an earlier
                // still-open dialog can no longer be closed through this service.
                mSplash = new InformationDialog();
                // Show is modeless, so the caller keeps running while the message is displayed.
                mSplash.Show();
            }
            catch (Exception)
            {
            }
        }
    }
}
