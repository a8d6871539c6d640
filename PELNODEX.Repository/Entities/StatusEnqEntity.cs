/*
 * The refid in a CMS status enquiry answer.
 */
namespace PELNODEX.Repository.Entities;

public class StatusEnqEntity
{
    public string? refid { get; set; }
}
