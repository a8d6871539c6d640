/*
 * Handles the MediatR request to add user information: the whole request goes to the user
 * repository, and whatever the repository returns is mapped to the response shape.
 */
using AutoMapper;
using PELNODEX.Contract.Requests.User;
using PELNODEX.Contract.Responses.User;
using PELNODEX.Repository.Interfaces;
using MediatR;
using System.Threading;
using System.Threading.Tasks;

namespace PELNODEX.Handlers.Handlers.User
{
    public class AddUserInfoHandler : IRequestHandler<AddUserInfoRequest, AddUserInfoResponse>
    {
        private readonly IUserRepository _userRepository;
        private readonly IMapper _mapper;
        public AddUserInfoHandler(IUserRepository userRepository, IMapper mapper)
        {
            _userRepository = userRepository;
            _mapper = mapper; 
        }


        /// <summary>
        /// No field is checked here, so the request reaches the repository unchanged. AutoMapper
        /// needs a configured map from the repository's return type to AddUserInfoResponse, or Map
        /// throws at run time.
        /// </summary>
        public async Task<AddUserInfoResponse> Handle(AddUserInfoRequest request, CancellationToken cancellationToken)
        {
            var result = await _userRepository.AddUserInfoAsync(request,cancellationToken);
            var response = _mapper.Map<AddUserInfoResponse>(result);
            return response;
        }
    }
}
