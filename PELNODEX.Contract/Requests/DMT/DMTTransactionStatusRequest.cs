/*
 * Money transfer status request for the provider.
 */
using MediatR;
using PELNODEX.Contract.Responses.DMT;

namespace PELNODEX.Contract.Requests.DMT
{
    public class DMTTransactionStatusRequest : IRequest<DMTTransactionStatusResponse>
    {
        public string referenceid { get; set; }
        public int tenantId { get; set; }
        public int userId { get; set; }
    }
}
