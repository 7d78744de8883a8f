using System.Windows.Forms;

namespace Pegasus.Client.Core.Infrastructure.Services
{
    /// <summary>
    /// 	FolderBrowserDialogService is a class that will provide logic for opening system folder dialog from within a ViewModel in MVVM pattern.
    /// </summary>
    public class FolderBrowserDialogService : IFolderBrowserDialogService
    {

        /// <summary>
        /// 	Opens the WinForms FolderBrowserDialog and returns the selected folder path.
        /// </summary>
        /// <returns>string</returns>
        public string OpenFolderBrowserDialog()
        {
            // Callers get an empty string, never null, when the user cancels.
            var folderPath = string.Empty;

            var fDlg = new FolderBrowserDialog();

            // Blocks until the user closes the dialog; any result other than OK leaves the path
            // empty.
            if (fDlg.ShowDialog() == DialogResult.OK)
            {
                folderPath = fDlg.SelectedPath;
            }

            return folderPath;
        }
    }
}
