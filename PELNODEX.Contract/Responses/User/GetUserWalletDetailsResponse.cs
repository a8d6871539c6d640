/*
 * A user's wallet balance returned to the caller.
 */
namespace PELNODEX.Contract.Responses.User
{
    public class GetUserWalletDetailsResponse
    {
        public int UserID { get; set; }
        public decimal WalletBalance { get; set; }
    }
}
