/*
 * The city list in a bus source city answer.
 */
namespace PELNODEX.Repository.Entities;

public class Datas
{
    public List<City> cities { get; set; }
}
