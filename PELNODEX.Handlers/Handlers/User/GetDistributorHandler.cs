/*
 * Answers a MediatR distributor-list request by reading the distributor list from the user
 * repository and mapping each returned entry to a response item.
 */
using AutoMapper;
using PELNODEX.Contract.Requests.User;
using PELNODEX.Contract.Responses.User;
using PELNODEX.Repository.Interfaces;
using MediatR;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace PELNODEX.Handlers.Handlers.User
{
    public class GetDistributorHandler : IRequestHandler<GetDistributorRequest, IEnumerable<GetDistributorResponse>>
    {
        private readonly IUserRepository _userRepository;
        private readonly IMapper _mapper;

        public GetDistributorHandler(IUserRepository userRepository, IMapper mapper)
        {
            _userRepository = userRepository;
            _mapper = mapper;
        }

        /// <summary>
        /// The request object is never read; only the cancellation token reaches the repository.
        /// Mapping to IEnumerable uses the element-level map, so an empty list from the repository
        /// yields an empty sequence.
        /// </summary>
        public async Task<IEnumerable<GetDistributorResponse>> Handle(GetDistributorRequest request, CancellationToken cancellationToken)
        {
            var result = await _userRepository.GetDistributorAsync(cancellationToken);
            var response = _mapper.Map<IEnumerable<GetDistributorResponse>>(result);
            return response;
        }

    }
}
