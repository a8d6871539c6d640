/*
 * The refid in a credit card payment status answer.
 */
namespace PELNODEX.Repository.Entities;

public class StatusDataEntity
{
    public string? refid { get; set; }
}
