/*
 * Gold/silver address update answer returned to the caller.
 */
namespace PELNODEX.Contract.Responses.DigitalGoldSilver
{
    public class GoldSilverUpdateAddressResponse
    {
        public bool status { get; set; }
        public int response_code { get; set; }
        public string message { get; set; }
        public UpdateAddressResponse data { get; set; }
    }
}
