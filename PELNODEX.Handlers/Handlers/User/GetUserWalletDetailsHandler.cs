/*
 * Serves GetUserWalletDetailsRequest via MediatR. It loads the wallet details entity for the given
 * TenantId and UserId from the user repository and maps it to GetUserWalletDetailsResponse.
 */
using AutoMapper;
using PELNODEX.Contract.Requests.User;
using PELNODEX.Contract.Responses.User;
using PELNODEX.Repository.Interfaces;
using MediatR;
using System;
using System.Threading.Tasks;

namespace PELNODEX.Handlers.Handlers.User {
    public class GetUserWalletDetailsHandler : IRequestHandler<GetUserWalletDetailsRequest, GetUserWalletDetailsResponse> {
        private readonly IUserRepository _userRepository;
        private readonly IMapper _mapper;
        public GetUserWalletDetailsHandler(IUserRepository userRepository, IMapper mapper) {
            _userRepository = userRepository;
            _mapper = mapper;
        }
        public async Task<GetUserWalletDetailsResponse> Handle(GetUserWalletDetailsRequest request, CancellationToken cancellationToken) {
            // The handler only reads and calculates nothing; every returned figure comes from the
            // repository entity through the mapping profile.
            var result = await _userRepository.GetUserWalletDetailsAsync(request.TenantId, request.UserId, cancellationToken);
            return _mapper.Map<GetUserWalletDetailsResponse>(result);
        }
    }
}
