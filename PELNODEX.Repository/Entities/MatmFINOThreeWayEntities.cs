/*
 * The provider's Fino micro ATM three-way update answer.
 */
namespace PELNODEX.Repository.Entities;

public class MatmFINOThreeWayEntities
{
    public bool status { get; set; }
    public int response_code { get; set; }
    public string? message { get; set; }
}
