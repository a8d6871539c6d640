/* Remitter data of a remitter registration. Mapped from RegisterDataEntity. */
namespace PELNODEX.Contract.Responses.DMT;

public class RegisterDataResponse
{
    public string mobile { get; set; }
}
