/*
 * Shows modal message boxes through MessageBoxA, owned by the window that contains AppOwner, and
 * turns the dialog's nullable bool result into a MessageBoxResultWPF value. Each Show overload
 * resolves the owner, shows the dialog and, for the overloads that take a button set, passes the
 * result to GetMBR. For YesNoCancel, a false result together with CancelButtonClicked is first
 * changed to null, so that GetMBR reports Cancel instead of No. AppOwner falls back to
 * GlobalSettings.MainWindow when nothing has been set.
 */
using System.Windows;

namespace Pegasus.Client.Core.Infrastructure.Services
{
    /// <summary>
    /// 	MessageBoxWPF is a WPF MessageBox implementation that behaves similar to MessageBox.Show of WinForms
    /// </summary>
    public static class MessageBoxWPF
    {
        private static Window _appOwner;

        /// <summary>
        /// Sets a default application or window owner.
        /// </summary>
        public static Window AppOwner
        {
            // Falls back lazily to GlobalSettings.MainWindow and caches it; if that is also null,
            // nothing is cached and the lookup repeats on the next read.
            get { return _appOwner ?? (_appOwner = GlobalSettings.MainWindow); }
            set { _appOwner = value; }
        }

        #region Show Methods

        public static MessageBoxResultWPF Show(string MessageText)
        {
            Window owner = null;
            // Window.GetWindow finds the window that contains AppOwner; when there is no owner,
            // the dialog is shown unowned.
            if (AppOwner != null)
                owner = Window.GetWindow(AppOwner);

            var msgbox = new MessageBoxA(owner, MessageText);
            msgbox.ShowDialog();

            // The dialog's result is ignored, so these two overloads return OK however the box is
            // closed.
            return MessageBoxResultWPF.OK;
        }

        public static MessageBoxResultWPF Show(string MessageText, string CaptionText)
        {
            Window owner = null;
            if (AppOwner != null)
                owner = Window.GetWindow(AppOwner);

            var msgbox = new MessageBoxA(owner, MessageText, CaptionText);
            msgbox.ShowDialog();

            return MessageBoxResultWPF.OK;
        }

        public static MessageBoxResultWPF Show(string MessageText, string CaptionText, MessageBoxButton button, bool topmost = false)
        {
            Window owner = null;
            if (AppOwner != null)
                owner = Window.GetWindow(AppOwner);

            var msgbox = new MessageBoxA(owner, MessageText, CaptionText, button) { Topmost = topmost };
            var result = msgbox.ShowDialog();
            // ShowDialog gives false for both No and Cancel, and CancelButtonClicked tells the two
            // apart; null is the value GetMBR reads as Cancel for YesNoCancel.
            if (result == false && button == MessageBoxButton.YesNoCancel && msgbox.CancelButtonClicked)
            {
                result = null;
            }
            return GetMBR(button, result);
        }

        public static MessageBoxResultWPF Show(string MessageText, string CaptionText, MessageBoxButton button, MessageBoxIcon icon, bool topmost = false)
        {
            Window owner = null;
            if (AppOwner != null)
                owner = Window.GetWindow(AppOwner);

            var msgbox = new MessageBoxA(owner, MessageText, CaptionText, button, icon) { Topmost = topmost };
            var result = msgbox.ShowDialog();
            if (result == false && button == MessageBoxButton.YesNoCancel && msgbox.CancelButtonClicked)
            {
                result = null;
            }
            return GetMBR(button, result);
        }

        public static MessageBoxResultWPF Show(string MessageText, string CaptionText, MessageBoxButton button,
            MessageBoxIcon icon, MessageBoxResultWPF defaultBtn)
        {
            Window owner = null;
            if (AppOwner != null)
                owner = Window.GetWindow(AppOwner);

            // Unlike the two overloads above, this one passes defaultBtn on to MessageBoxA and
            // leaves Topmost at its default.
            var msgbox = new MessageBoxA(owner, MessageText, CaptionText, button, icon, defaultBtn);
            var result = msgbox.ShowDialog();
            if (result == false && button == MessageBoxButton.YesNoCancel && msgbox.CancelButtonClicked)
            {
                result = null;
            }
            return GetMBR(button, result);
        }

        #endregion Show Methods


        /// <summary>
        /// Maps the button set and dialog result: OK always gives OK; OKCancel gives true→OK and
        /// false→Cancel; YesNo gives true→Yes and false→No; YesNoCancel gives null→Cancel, true→Yes
        /// and false→No. Any unmatched case keeps the initial OK, so YesNo with a null result
        /// returns OK.
        /// </summary>
        private static MessageBoxResultWPF GetMBR(MessageBoxButton button, bool? result)
        {
            var mbr = MessageBoxResultWPF.OK;

            if (button == MessageBoxButton.OK)
            {
                return MessageBoxResultWPF.OK;
            }

            if (button == MessageBoxButton.OKCancel)
            {
                if (result == true)
                {
                    mbr = MessageBoxResultWPF.OK;
                }
                else if (result == false)
                {
                    mbr = MessageBoxResultWPF.Cancel;
                }
            }
            else if (button == MessageBoxButton.YesNo)
            {
                if (result == true)
                {
                    mbr = MessageBoxResultWPF.Yes;
                }
                else if (result == false)
                {
                    mbr = MessageBoxResultWPF.No;
                }
            }
            else if (button == MessageBoxButton.YesNoCancel)
            {
                if (result == null)
                    mbr = MessageBoxResultWPF.Cancel;
                else
                {
                    if (result == true)
                    {
                        mbr = MessageBoxResultWPF.Yes;
                    }
                    else if (result == false)
                    {
                        mbr = MessageBoxResultWPF.No;
                    }
                }
            }

            return mbr;
        }


        /// <summary>
        /// The numeric values match those of System.Windows.MessageBoxResult.
        /// </summary>
        public enum MessageBoxResultWPF
        {
            None = 0,
            OK = 1,
            Cancel = 2,
            Yes = 6,
            No = 7
        }

        public enum MessageBoxIcon : int
        {
            Error = 1,
            Exclamation = 2,
            Information = 4,
            None = 5,
            Question = 6,
            Warning = 8,
            GreenCheck = 9
        }
    }
}
