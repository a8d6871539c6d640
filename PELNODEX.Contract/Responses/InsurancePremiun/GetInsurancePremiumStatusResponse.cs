/*
 * Insurance premium payment status answer for the caller.
 */
namespace PELNODEX.Contract.Responses.InsurancePremiun
{
    public class GetInsurancePremiumStatusResponse
    {
        public bool status { get; set; }
        public int response_code { get; set; }
        public string message { get; set; }
        public Data data { get; set; }
    }
}
