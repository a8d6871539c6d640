/*
 * Mobile-number lookup result: status, code and message around one operator and circle record,
 * mapped by AutoMapper in HLRCheckHandler.
 */
namespace PELNODEX.Contract.Responses.Utilities
{
    public class HLRCheckResponse
    {
        public bool Status { get; set; }

        public int ResponseCode { get; set; }

        public HLRInfo Info { get; set; }
        public string Message { get; set; }
    }
}
