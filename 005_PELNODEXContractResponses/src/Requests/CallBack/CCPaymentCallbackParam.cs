namespace PELNODEX.Contract.Requests.CallBack
{
    public class CCPaymentCallbackParam
    {
        public string Status { get; set; }
    }
}
