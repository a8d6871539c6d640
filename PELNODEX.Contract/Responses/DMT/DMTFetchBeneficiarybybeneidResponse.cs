/*
 * Beneficiary-by-id fetch answer returned to the caller.
 */
namespace PELNODEX.Contract.Responses.DMT
{
    public class DMTFetchBeneficiarybybeneidResponse
    {
        public bool status { get; set; }
        public int response_code { get; set; }
        public string message { get; set; }
        public DatumResponse data { get; set; }
    }
}
