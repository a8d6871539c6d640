/*
 * Declares sending an email by sender name, recipient, subject and body, returning a bool.
 */
namespace PELNODEX.Repository.Interfaces
{
    public interface ICommonRepository
    {
        Task<bool> SendEmailAsync(string fromName, string toEmail, string subject, string body);
    }
}
