/*
 * A state row from the database.
 */
namespace PELNODEX.Repository.Entities;

public class StateEntities
{
    public int StateID { get; set; }
    public string StateName { get; set; }
}
