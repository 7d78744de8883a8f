using System.Windows;
using static Pegasus.Client.Core.Infrastructure.Services.MessageBoxWPF;
using Pegasus.Client.Core.Infrastructure.Logon;

namespace Pegasus.Client.Core.Infrastructure.Services
{
    /// <summary>
    /// Provides the implementation for ui service
    /// </summary>
    public class UserInteractionService: IUserInteractionService
    {
        /// <summary>
        /// Verify password for specified user name
        /// </summary>
        /// <param name="userName"></param>
        /// <returns></returns>
        public bool VerifyPassword(string userName)
        {
            // Returns true only when the logon dialog closed after a successful check. Cancelling
            // or closing the window leaves VerifyResult false.
            var logonView = new LogonForm(new LogonViewModel { Username = userName });
            logonView.ShowDialog();
            var viewModel = (LogonViewModel)logonView.DataContext;
            if (viewModel != null && viewModel.VerifyResult)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Ui message box
        /// </summary>
        /// <param name="title"></param>
        /// <param name="message"></param>
        public void ShowErrorMessage(string title, string message)
        {
            // Dispatcher.Invoke lets this be called from a non-UI thread. It blocks the caller
            // until the box is dismissed.
            Application.Current.Dispatcher.Invoke(() => MessageBoxWPF.Show(message, title));
        }
    }
}
