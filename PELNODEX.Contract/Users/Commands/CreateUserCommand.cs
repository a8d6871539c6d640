/*
 * MediatR request carrying new-user fields; its handler must answer with an int.
 */
using MediatR;

namespace PELNODEX.Contract.Users.Commands
{
    public record CreateUserCommand(
      string Name,
      string Email,
      string PhoneNumber,
      string Address,
      int CityId,
      int TenantId) : IRequest<int>;
}
