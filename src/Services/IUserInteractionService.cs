/*
 * Declares a password check for a user name and an error-message display.
 */
namespace Pegasus.Client.Core.Infrastructure.Services
{
    public interface IUserInteractionService
    {
        bool VerifyPassword(string userName);

        void ShowErrorMessage(string title, string message);
    }
}
