/*
 * The provider's remitter registration answer.
 */
namespace PELNODEX.Repository.Entities;

/// <summary>
/// Holds a remitter registration result: success flag, response code, message and optional data
/// carrying the remitter's mobile.
/// </summary>
public class DMTRegisterRemitterEntities
{
    public bool status { get; set; }
    public int response_code { get; set; }
    public string? message { get; set; }
    public RegisterDataEntity? data { get; set; }
}
