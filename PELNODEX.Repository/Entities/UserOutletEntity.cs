/*
 * A user outlet row from the database.
 */
namespace PELNODEX.Repository.Entities;

public class UserOutletEntity
{
    public int OutletID { get; set; }
    public string OutletName { get; set; }
    public string OutletAddress { get; set; }
    public string OutletPincode { get; set; }
}
