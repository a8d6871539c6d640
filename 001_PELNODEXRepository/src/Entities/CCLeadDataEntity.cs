namespace PELNODEX.Repository.Entities
{
    public class CCLeadDataEntity
    {
        public int transactionid { get; set; }
        public string? refid { get; set; }
    }
}
