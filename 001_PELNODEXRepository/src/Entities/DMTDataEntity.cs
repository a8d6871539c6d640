/* Remitter data of a remitter lookup. Read from the provider's JSON. */
namespace PELNODEX.Repository.Entities;

public class DMTDataEntity
{
    public string? mobile { get; set; }
}
