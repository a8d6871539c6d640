/*
 * Carries a text Message alongside an integer UserID.
 */
namespace PELNODEX.Repository.Entities;

public class AddUserInfoEntity
{
    public string Message { get; set; }
    public int UserID { get; set; }
}
