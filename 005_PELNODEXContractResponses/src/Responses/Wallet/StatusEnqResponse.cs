namespace PELNODEX.Contract.Responses.Wallet;

public class StatusEnqResponse
{
    public string refid { get; set; }
}
