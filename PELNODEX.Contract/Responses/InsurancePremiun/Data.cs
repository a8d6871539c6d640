/*
 * Payment in a returned insurance premium status answer.
 */
namespace PELNODEX.Contract.Responses.InsurancePremiun
{
    public class Data
    {
        public string referenceid { get; set; }
        public string ackno { get; set; }
    }
}
