/*
 * Beneficiary registration answer returned to the caller.
 */
namespace PELNODEX.Contract.Responses.DMT
{
    public class DMTRegisterBeneficiaryResponse
    {
        public bool status { get; set; }
        public int response_code { get; set; }
        public string message { get; set; }
        public RegisterBeneficiaryResponse data { get; set; }
    }
}
