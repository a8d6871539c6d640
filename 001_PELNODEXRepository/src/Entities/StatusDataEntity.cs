namespace PELNODEX.Repository.Entities
{
    public class StatusDataEntity
    {
        public string? refid { get; set; }
    }
}
