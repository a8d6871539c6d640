/*
 * The beneficiary in a returned fetch-by-id answer.
 */
namespace PELNODEX.Contract.Responses.DMT
{
    public class DatumResponse
    {
        public string mobile { get; set; }
        public string beneid { get; set; }
    }
}
