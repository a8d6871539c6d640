namespace PELNODEX.Repository.Entities
{
    public class Datas
    {
        public List<City> cities { get; set; }
    }
}
