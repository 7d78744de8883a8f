/*
 * Declares a dialog service with argument-free open and close calls.
 */
namespace Pegasus.Client.Core.Infrastructure.Services
{
    public interface IInformationDialogService
    {
        void OpenDialog();
        void CloseDialog();
    }
}
