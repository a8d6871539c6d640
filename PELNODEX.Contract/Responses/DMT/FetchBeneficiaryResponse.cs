/*
 * The beneficiary in a returned beneficiary fetch answer.
 */
namespace PELNODEX.Contract.Responses.DMT
{
    public class FetchBeneficiaryResponse
    {
        public string mobile { get; set; }
    }
}
