/* Remitter data of a remitter registration. Read from the provider's JSON. */
namespace PELNODEX.Repository.Entities;

public class RegisterDataEntity
{
    public string? mobile { get; set; }
}
