/*
 * User wallet balance request.
 */
using PELNODEX.Contract.Responses.User;
using MediatR;

namespace PELNODEX.Contract.Requests.User
{
    /// <summary>
    /// Yields one GetUserWalletDetailsResponse through MediatR; both ids are ints that read 0 when
    /// unset.
    /// </summary>
    public class GetUserWalletDetailsRequest : IRequest<GetUserWalletDetailsResponse>
    {
        public int TenantId { get; set; }
        public int UserId { get; set; }
    }
}
