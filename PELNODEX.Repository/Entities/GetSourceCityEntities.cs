/*
 * The provider's bus source city answer.
 */
namespace PELNODEX.Repository.Entities;

public class GetSourceCityEntities
{
    public bool status { get; set; }
    public int response_code { get; set; }
    public string message { get; set; }
    public Datas data { get; set; }
}
