/* Payment of an insurance premium status answer. Mapped from Data. */
namespace PELNODEX.Contract.Responses.InsurancePremiun;

public class Data
{
    public string referenceid { get; set; }
    public string ackno { get; set; }
}
