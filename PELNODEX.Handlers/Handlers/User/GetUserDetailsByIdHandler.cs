/*
 * Resolves GetUserDetailsByIdRequest via MediatR. It looks up the user in the user repository and
 * maps the entity to GetUserDetailsByIdResponse.
 */
using AutoMapper;
using PELNODEX.Contract.Requests.User;
using PELNODEX.Contract.Responses.User;
using PELNODEX.Repository.Interfaces;
using MediatR;
using System;
using System.Threading.Tasks;

namespace PELNODEX.Handlers.Handlers.User {
    public class GetUserDetailsByIdHandler : IRequestHandler<GetUserDetailsByIdRequest, GetUserDetailsByIdResponse> {
        private readonly IUserRepository _userRepository;
        private readonly IMapper _mapper;
        public GetUserDetailsByIdHandler(IUserRepository userRepository, IMapper mapper) {
            _userRepository = userRepository;
            _mapper = mapper;
        }
        public async Task<GetUserDetailsByIdResponse> Handle(GetUserDetailsByIdRequest request, CancellationToken cancellationToken) {
            // The lookup is keyed by request.UserId alone, so no tenant value reaches the
            // repository on this path and other request fields are ignored.
            var result = await _userRepository.GetUserDetailsByIdAsync(request.UserId, cancellationToken);
            return _mapper.Map<GetUserDetailsByIdResponse>(result);
        }
    }
}
