/* Beneficiary data of a fetch by beneficiary id. Mapped from DatumEntity. */
namespace PELNODEX.Contract.Responses.DMT;

public class DatumResponse
{
    public string mobile { get; set; }
    public string beneid { get; set; }
}
