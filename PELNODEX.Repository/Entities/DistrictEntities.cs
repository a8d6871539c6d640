/*
 * A district row for a state, from the database.
 */
namespace PELNODEX.Repository.Entities;

public class DistrictEntities
{
    public int DistrictID { get; set; }
    public string DistrictName { get; set; }
}
