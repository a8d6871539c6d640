/*
 * A user detail row from the database.
 */
namespace PELNODEX.Repository.Entities;

/// <summary>
/// Holds a user detail row with the name as one string, the role as text, an int Token, the address
/// as one string, and the user's tenant.
/// </summary>
public class UserDetailEntity
{
    public string Name { get; set; }
    public string Email { get; set; }
    public string Role { get; set; }
    public int Token { get; set; }
    public string PhoneNumber { get; set; }
    public string Address { get; set; }
    public int CityId { get; set; }
    public bool IsActive { get; set; }
    public int TenantId { get; set; }
}
