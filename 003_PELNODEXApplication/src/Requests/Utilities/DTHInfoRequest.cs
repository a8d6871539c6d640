/*
 * Asks for DTH subscriber details by Canumber and OP; answered with a DTHInfoResponse.
 */
using PELNODEX.Application.Responses.Utilities;
using MediatR;

namespace PELNODEX.Application.Requests.Utilities
{
    public class DTHInfoRequest : IRequest<DTHInfoResponse>
    {
        public long Canumber { get; set; }

        public string OP { get;set; }
    }
}
