/*
 * One mini-statement row in an AEPS answer.
 */
namespace PELNODEX.Contract.Responses.AEPS
{
    public class MinistateResponse
    {
        public string date { get; set; }
        public string txnType { get; set; }
        public string amount { get; set; }
        public string narration { get; set; }
    }
}
