/*
 * The bus booking state list from the database.
 */
namespace PELNODEX.Repository.Entities;

public class StatesEntities
{
    public List<StatesEntity> stateEntity { get; set; }
}
