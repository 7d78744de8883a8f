/*
 * View model behind the logon window. The login command reads the password box passed as its
 * parameter, verifies the password over the network for the current Username, records the outcome
 * in VerifyResult and raises RequestClose on success so the window shuts. The cancel command only
 * raises RequestClose. Callers read VerifyResult after the dialog closes, so it stays false when
 * the window is cancelled.
 */
using System;
using System.Security;
using System.Windows;
using System.Windows.Controls;
using Client.Utilities;
using Prism.Commands;
using Prism.Mvvm;
using SecurityInterfaces;
using Pegasus.Client.Core.Resources.Localization;

namespace Pegasus.Client.Core.Infrastructure.Logon
{
    /// <summary>
    /// Login window view model
    /// </summary>
    public class LogonViewModel : BindableBase
    {
        #region Fields

        private SecureString _password;
        private bool _verifyResult;
        private string _errorMessage = string.Empty;
        private string _username = "junk";
        #endregion
        #region Constructors

        public LogonViewModel()
        {
            
            // Both commands take object parameters so the view can pass the PasswordBox itself.
            LoginClickCommand = new DelegateCommand<object>(Login);
            CancelClickCommand = new DelegateCommand<object>(Cancel);
            ErrorMessage = string.Empty;
        }

        #endregion

        #region Methods

        private void Login(object parameter)
        {
            // Any parameter other than a PasswordBox leaves the command without effect.
            var passwordBox = parameter as PasswordBox;
            if (passwordBox != null)
            {
                string unsecurePassword = passwordBox.Password;  // This is the only way...
                bool success;
                // The plain text is copied into a SecureString, which is disposed as soon as the
                // check returns.
                using (SecureString securePassword = new SecureString())
                {
                    foreach (char c in unsecurePassword)
                    {
                        securePassword.AppendChar(c);
                    }

                    success = CheckPassWord(securePassword);
                }

                if (success)
                {
                    VerifyResult = true;
                    CloseWindow();
                }
                else
                {
                    // On failure the window stays open and shows an error message, so the user can
                    // retry.
                    VerifyResult = false;
                    ErrorMessage = Strings.IncorrectPassword;
                }
            }
        }

        private void Cancel(object parameter)
        {
            CloseWindow();
        }

        #endregion

        #region Properties

        public DelegateCommand<object> LoginClickCommand { get; }

        public DelegateCommand<object> CancelClickCommand { get; }

        public bool VerifyResult
        {
            get => _verifyResult;
            set => SetProperty(ref _verifyResult, value);
        }

        public string Username
        {
            get => _username;
            set => SetProperty(ref _username, value);
        }

        public SecureString Password
        {
            get => _password;
            set => SetProperty(ref _password, value);
        }

        public string ErrorMessage
        {
            get => _errorMessage;
            set => SetProperty(ref _errorMessage, value);
        }

        #endregion

        /// <summary>
        /// Verify password
        /// </summary>
        /// <param name="password"></param>
        /// <returns></returns>
        public bool CheckPassWord(SecureString password)
        {
            // Audits every completed check and then returns its result. Any exception from
            // verification or from auditing yields false.
            try
            {
                var success = NetworkUtilities.VerifyPassword(Username, password);
                if (success)
                {
                    // Audit successful login
                    GlobalSettings.SecurityService.AddAuditEvent(AuditEventId.UserLogOn, AuditEventCategory.Application, AuditEventSeverity.Low);
                }
                else
                {
                    // Audit unsuccessful login
                    GlobalSettings.SecurityService.AddAuditEvent(AuditEventId.UserLogonFailed, AuditEventCategory.Application, AuditEventSeverity.High, new[] { Username });
                }
                return success;
            }
            catch (Exception)
            {

                return false;
            }
        }

        public event EventHandler RequestClose;

        protected void CloseWindow()
        {
            // Copying the delegate to a local keeps a concurrent unsubscribe from nulling it
            // between the check and the call.
            var handler = RequestClose;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }
}
