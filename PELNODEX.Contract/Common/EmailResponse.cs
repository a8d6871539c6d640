/*
 * Outcome of sending an email.
 */
namespace PELNODEX.Contract.Common
{
    public class EmailResponse
    {
        public bool IsSuccess { get; set; }
        public string Message { get; set; }
    }
}
