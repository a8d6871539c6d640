/*
 * A distributor row from the database.
 */
namespace PELNODEX.Repository.Entities;

public class DistributorEntities
{
    public int UserID { get; set; }
    public string DistributorName { get; set; }
}
