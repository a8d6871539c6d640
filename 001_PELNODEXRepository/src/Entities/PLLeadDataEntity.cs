namespace PELNODEX.Repository.Entities
{
    public class PLLeadDataEntity
    {
        public int transactionid { get; set; }
        public string? refid { get; set; }
    }
}
