/*
 * Payment in an insurance premium status answer.
 */
namespace PELNODEX.Repository.Entities;

public class Data
{
    public string? referenceid { get; set; }
    public string? ackno { get; set; }
}
