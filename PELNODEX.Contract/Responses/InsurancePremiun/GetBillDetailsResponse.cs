/*
 * Insurance premium bill fetch answer for the caller.
 */
namespace PELNODEX.Contract.Responses.InsurancePremiun
{
    public class GetBillDetailsResponse
    {
        public bool status { get; set; }
        public int response_code { get; set; }
        public string message { get; set; }
        public BillFetch bill_fetch { get; set; }
    }
}
