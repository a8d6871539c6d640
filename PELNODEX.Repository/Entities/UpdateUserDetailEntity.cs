/*
 * User details update saved to the database.
 */
namespace PELNODEX.Repository.Entities;

/// <summary>
/// Carries the fields sent to the database when a user's details change: identity, contact details,
/// address parts with city, state and country ids, an active flag, and who made the change and
/// when. LastModifiedBy is a string, while every id is an int.
/// </summary>
public class UpdateUserDetailEntity
{
    public int UserID { get; set; }
    public string Email { get; set; }
    public string FirstName { get; set; }
    public string LastName { get; set; }
    public string PhoneNumber { get; set; }
    public int CityID { get; set; }
    public bool IsActive { get; set; }
    public string AddressLine1 { get; set; }
    public string AddressLine2 { get; set; }
    public int StateID { get; set; }
    public int rCountryID { get; set; }
    public string PinCode { get; set; }
    public string LastModifiedBy { get; set; }
    public DateTime LastModifiedDate { get; set; }
}
