/*
 * Plain data holder pairing a numeric response code, a status flag and a message with a
 * CustomerBalanceGetResponse payload in Data.
 */
namespace PELNODEX.Contract.Responses.DigitalGoldSilver
{
    public class DGSCustomerBalanceGetResponse
    {
        public int Response_code { get; set; }
        public bool Status { get; set; }
        public string Message { get; set; }
        public CustomerBalanceGetResponse Data { get; set; }
    }
}
