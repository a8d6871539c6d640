/*
 * The refid in a returned CMS status enquiry answer.
 */
namespace PELNODEX.Contract.Responses.Wallet
{
    public class StatusEnqResponse
    {
        public string refid { get; set; }
    }
}
