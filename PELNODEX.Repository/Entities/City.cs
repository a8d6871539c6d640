/*
 * A city in the provider's bus source city answer.
 */
namespace PELNODEX.Repository.Entities;

public class City
{
    public int id { get; set; }
    public string name { get; set; }
    public string latitude { get; set; }
    public string longitude { get; set; }
    public string locationType { get; set; }
    public string state { get; set; }
    public int stateId { get; set; }
}
