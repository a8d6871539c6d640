/*
 * A service list row from the database.
 */
namespace PELNODEX.Repository.Entities;

public class ServiceListEntity
{
    public int ServiceID { get; set; }
    public string ServiceName { get; set; }
}
