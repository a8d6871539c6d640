/*
 * MediatR request naming circle and OP; BrowsePlanHandler returns the repository's string
 * unchanged.
 */
using MediatR;

namespace PELNODEX.Application.Requests.Utilities
{
    public class BrowsePlanRequest:IRequest<string>

    {
        public string circle { get; set; }

        public string OP { get; set; } 
    }
}
