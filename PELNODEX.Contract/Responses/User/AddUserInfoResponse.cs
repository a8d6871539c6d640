/*
 * Add-user answer with a message and the new UserID.
 */
namespace PELNODEX.Contract.Responses.User
{
    public class AddUserInfoResponse
    {
        public string Message { get; set; }
        public int UserID { get; set; }
    }
}
