/*
 * Asks for a transaction's status by referenceid; answered with a string.
 */
using MediatR;

namespace PELNODEX.Application.Requests.Utilities
{
    public class StatusRequest :IRequest<string>
    {
        public string referenceid { get; set; }
    }
}
