/*
 * Fetches the state list from the user repository and maps each entry to a state response item.
 * Nothing is taken from the request, so each call passes the repository only the cancellation
 * token.
 */
using AutoMapper;
using PELNODEX.Contract.Requests.User;
using PELNODEX.Contract.Responses.User;
using PELNODEX.Repository.Entities;
using PELNODEX.Repository.Interfaces;
using MediatR;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace PELNODEX.Handlers.Handlers.User
{
    public class GetStateHandler : IRequestHandler<GetStateRequest, IEnumerable<StateResponse>>
    {
        private readonly IUserRepository _userRepository;
        private readonly IMapper _mapper;
        public GetStateHandler(IUserRepository userRepository, IMapper mapper)
        {
            _userRepository = userRepository;
            _mapper = mapper;
        }

        public async Task<IEnumerable<StateResponse>> Handle(GetStateRequest request, CancellationToken cancellationToken)
        {
            // The result is mapped as a sequence, which needs an element map from the repository's
            // state type to StateResponse in the AutoMapper configuration.
            var result = await _userRepository.GetStatesAsync(cancellationToken);
            var response = _mapper.Map<IEnumerable<StateResponse>>(result);
            return response;
        }
    }
}
