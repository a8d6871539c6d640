/*
 * Insurance premium payment answer; names keep JSON lowercase.
 */
namespace PELNODEX.Contract.Responses.InsurancePremiun
{
    public class PayInsuranceBillResponse
    {
        public bool status { get; set; }
        public int response_code { get; set; }
        public string message { get; set; }
        public string ackno { get; set; }
    }
}
