/*
 * The provider's remitter lookup answer.
 */
namespace PELNODEX.Repository.Entities;

/// <summary>
/// Holds a remitter lookup result: success flag, response code, message and optional remitter data.
/// </summary>
public class DMTQueryRemitterEntities
{
    public bool status { get; set; }
    public int response_code { get; set; }
    public string? message { get; set; }
    public DMTDataEntity? data { get; set; }
}
