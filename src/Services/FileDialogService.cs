using Microsoft.Win32;
using Pegasus.Client.Core.Resources.Localization;

namespace Pegasus.Client.Core.Infrastructure.Services
{
    /// <summary>
    /// 	FileDialogService is a class that will provide logic for opening system file dialog from within a ViewModel in MVVM pattern.
    /// </summary>
    public class FileDialogService : IFileDialogService
    {
        /// <summary>
        /// 	Opens the system file dialog and returns the selected file name.
        /// </summary>
        /// <returns>string</returns>
        public string OpenFileDialog()
        {
            // Returned unchanged as an empty string when the dialog is cancelled.
            var filename = string.Empty;

            var dlg = new OpenFileDialog
            {
                DefaultExt = ".txt",
                Filter = Strings.TextDocFilter
            };


            // Display OpenFileDialog by calling ShowDialog method 
            var result = dlg.ShowDialog();

            // Get the selected file name 
            if (result == true)
            {
                // Full path of the chosen file.
                filename = dlg.FileName;
            }

            return filename;
        }
    }
}
