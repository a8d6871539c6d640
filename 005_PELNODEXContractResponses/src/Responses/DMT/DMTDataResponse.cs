/* Remitter data of a remitter lookup. Mapped from DMTDataEntity. */
namespace PELNODEX.Contract.Responses.DMT;

public class DMTDataResponse
{
    public string mobile { get; set; }
}
