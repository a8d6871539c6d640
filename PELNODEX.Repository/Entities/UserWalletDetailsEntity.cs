/*
 * A user wallet details row from the database.
 */
namespace PELNODEX.Repository.Entities;

public class UserWalletDetailsEntity
{
    public int UserID { get; set; }
    public decimal WalletBalance { get; set; }
}
