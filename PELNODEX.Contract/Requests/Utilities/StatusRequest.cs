/*
 * Asks for a transaction's status by referenceid; answered with a string.
 */
using MediatR;

namespace PELNODEX.Contract.Requests.Utilities
{
    public class StatusRequest :IRequest<string>
    {
        public int userId { get; set; }

        public int tenantId { get; set; }

        public string referenceid { get; set; }
    }
}
