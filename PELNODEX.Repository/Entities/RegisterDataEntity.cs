/*
 * The remitter in a remitter registration answer.
 */
namespace PELNODEX.Repository.Entities;

public class RegisterDataEntity
{
    public string? mobile { get; set; }
}
