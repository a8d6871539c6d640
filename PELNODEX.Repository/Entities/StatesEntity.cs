/*
 * A bus booking state row from the database.
 */
namespace PELNODEX.Repository.Entities;

public class StatesEntity
{
    public int StateID { get; set; }
    public string StateName { get; set; }
}
