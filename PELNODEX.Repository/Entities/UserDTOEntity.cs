/*
 * Basic user fields of a user details row.
 */
namespace PELNODEX.Repository.Entities;

public class UserDTOEntity
{
    public int UserID { get; set; }
    public int TenantID { get; set; }
    public string FirstName { get; set; }
    public string LastName { get; set; }
    public string Email { get; set; }
    public string PhoneNumber { get; set; }
}
