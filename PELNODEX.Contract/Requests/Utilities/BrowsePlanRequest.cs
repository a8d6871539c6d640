/*
 * MediatR request naming circle and OP; BrowsePlanHandler returns the repository's string
 * unchanged.
 */
using MediatR;

namespace PELNODEX.Contract.Requests.Utilities
{
    public class BrowsePlanRequest:IRequest<string>

    {
        public int UserId { get; set; }

        public int TenantId { get; set; }

        public string circle { get; set; }

        public string OP { get; set; } 
    }
}
