/* One mini-statement row. Mapped from MinistatementEntity. */
namespace PELNODEX.Contract.Responses.AEPS;

public class MinistateResponse
{
    public string date { get; set; }
    public string txnType { get; set; }
    public string amount { get; set; }
    public string narration { get; set; }
}
