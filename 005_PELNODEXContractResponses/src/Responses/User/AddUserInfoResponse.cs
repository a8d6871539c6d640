namespace PELNODEX.Contract.Responses.User
{
    public class AddUserInfoResponse
    {
        public string Message { get; set; }
        public int UserID { get; set; }
    }
}
