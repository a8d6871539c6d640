/*
 * The provider's money transfer answer.
 */
namespace PELNODEX.Repository.Entities;

/// <summary>
/// Holds a money transfer result: success flag, response code, message, and the ackno and
/// referenceid strings, each nullable.
/// </summary>
public class DMTTransactionEntities
{
    public bool status { get; set; }
    public int response_code { get; set; }
    public string? message { get; set; }
    public string? ackno { get; set; }
    public string? referenceid { get; set; }
}
