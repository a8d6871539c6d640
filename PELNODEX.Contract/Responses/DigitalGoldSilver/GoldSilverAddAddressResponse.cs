/*
 * Gold/silver address addition answer returned to the caller.
 */
namespace PELNODEX.Contract.Responses.DigitalGoldSilver
{
    public class GoldSilverAddAddressResponse
    {
        public bool status { get; set; }
        public int response_code { get; set; }
        public string message { get; set; }
        public AddAddressResponse data { get; set; }
    }
}
