/*
 * A row of a tenant's user list from the database.
 */
namespace PELNODEX.Repository.Entities;

public class UserListEntities
{
    public int UserID { get; set; }
    public string FirstName { get; set; }
    public string LastName { get; set; }
    public string Email { get; set; }
    public string PhoneNumber { get; set; }
    public bool IsActive { get; set; }
}
