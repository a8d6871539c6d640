namespace PELNODEX.Repository.Entities
{
    public class UserWalletDetailsEntity
    {
        public int UserID { get; set; }
        public decimal WalletBalance { get; set; }
    }
}
