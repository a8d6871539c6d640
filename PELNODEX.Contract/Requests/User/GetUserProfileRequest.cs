/*
 * User profile request.
 */
using PELNODEX.Contract.Responses.User;
using MediatR;

namespace PELNODEX.Contract.Requests.User
{
    /// <summary>
    /// Yields a single UserProfileResponse, not a sequence; TenantId and UserId read 0 when unset.
    /// </summary>
    public class GetUserProfileRequest : IRequest<UserProfileResponse>
    {
        public int TenantId { get; set; }
        public int UserId { get; set; }
    }
}
