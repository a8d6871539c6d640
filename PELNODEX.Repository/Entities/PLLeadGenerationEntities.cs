/*
 * The provider's personal loan lead generation answer.
 */
namespace PELNODEX.Repository.Entities;

public class PLLeadGenerationEntities
{
    public bool status { get; set; }
    public int response_code { get; set; }
    public string? message { get; set; }
    public PLLeadDataEntity? data { get; set; }
}
