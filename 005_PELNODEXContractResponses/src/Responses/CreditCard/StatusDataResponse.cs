namespace PELNODEX.Contract.Responses.CreditCard
{
    public class StatusDataResponse
    {
        public string refid { get; set; }
    }
}
