namespace PELNODEX.Contract.Responses.User
{
    public class GetUserWalletDetailsResponse
    {
        public int UserID { get; set; }
        public decimal WalletBalance { get; set; }
    }
}
