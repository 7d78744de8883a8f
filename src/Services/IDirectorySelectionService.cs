/*
 * Declares two dialog services, each with one method returning a string.
 */
namespace Pegasus.Client.Core.Infrastructure.Services
{
    public interface IFileDialogService
    {
        string OpenFileDialog();
    }
    public interface IFolderBrowserDialogService
    {
        string OpenFolderBrowserDialog();
    }
}
