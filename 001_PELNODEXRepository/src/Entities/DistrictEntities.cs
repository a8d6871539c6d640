namespace PELNODEX.Repository.Entities
{
    public class DistrictEntities
    {
        public int DistrictID { get; set; }
        public string DistrictName { get; set; }
    }
}
