/*
 * A user's service count row from the database.
 */
namespace PELNODEX.Repository.Entities;

public class GetUserServiceCountsEntities
{
    public string ServiceName { get; set; }
    public int ServiceCount { get; set; }
}
