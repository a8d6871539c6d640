/*
 * The remitter in a remitter lookup answer.
 */
namespace PELNODEX.Repository.Entities;

public class DMTDataEntity
{
    public string? mobile { get; set; }
}
