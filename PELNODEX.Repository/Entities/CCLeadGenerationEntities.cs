/*
 * The provider's credit card lead generation answer.
 */
namespace PELNODEX.Repository.Entities;

public class CCLeadGenerationEntities
{
    public bool status { get; set; }
    public int response_code { get; set; }
    public string? message { get; set; }
    public CCLeadDataEntity? data { get; set; }
}
