/*
 * A user profile row from the database.
 */
namespace PELNODEX.Repository.Entities;

public class UserProfileEntities
{
    public int UserID { get; set; }
    public string FirstName { get; set; }
    public string LastName { get; set; }
    public string Email { get; set; }
    public string PhoneNumber { get; set; }
    public string RoleName { get; set; }
}
