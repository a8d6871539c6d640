/*
 * Gold/silver address listing answer returned to the caller.
 */
namespace PELNODEX.Contract.Responses.DigitalGoldSilver
{
    public class GoldSilverAddressListingResponse
    {
        public bool status { get; set; }
        public int response_code { get; set; }
        public string message { get; set; }
        public AddAddressDataResponse data { get; set; }
    }
}
