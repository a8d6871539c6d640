/*
 * Turns a create-user command into an AddUserInfoRequest, stores it through the user repository
 * and hands back the new user's id.
 */
using PELNODEX.Contract.Requests.User;
using PELNODEX.Contract.Users.Commands;
using PELNODEX.Repository.Interfaces;
using MediatR;
using System.Threading;
using System.Threading.Tasks;

namespace PELNODEX.Handlers.Handlers.User
{
    public class CreateUserHandler : IRequestHandler<CreateUserCommand, int>
    {
        private readonly IUserRepository _userRepository;

        public CreateUserHandler(IUserRepository userRepository)
        {
            _userRepository = userRepository;
        }

        public async Task<int> Handle(CreateUserCommand request, CancellationToken cancellationToken)
        {
            // Name goes to FirstName and Address to AddressLine1; no other fields of
            // AddUserInfoRequest are set here.
            var result = await _userRepository.AddUserInfoAsync(new AddUserInfoRequest
            {
                TenantID = request.TenantId,
                FirstName = request.Name,
                Email = request.Email,
                PhoneNumber = request.PhoneNumber,
                AddressLine1 = request.Address,
                CityID = request.CityId
            }, cancellationToken);
            // Only UserID from the repository result reaches the caller.
            return result.UserID;
        }
    }
}
