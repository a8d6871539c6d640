/*
 * The provider's DTH subscriber info answer.
 */
namespace PELNODEX.Repository.Entities;

public class DTHInfoEntities
{
    public bool Status { get; set; }
    public int ResponseCode { get; set; }
    public string Message { get; set; }
}
