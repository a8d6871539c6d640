/*
 * Asks for DTH subscriber details by Canumber and OP; answered with the provider's reply string.
 */
using MediatR;

namespace PELNODEX.Contract.Requests.Utilities
{
    public class DTHInfoRequest : IRequest<string>
    {
        public int UserId { get; set; }

        public int TenantId { get; set; }

        public long Canumber { get; set; }

        public string OP { get;set; }
    }
}
