/*
 * Fetches the service list for a tenant and user pair from the user repository and maps each
 * returned row to a service-list response item.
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
    public class GetServiceListHandler : IRequestHandler<GetSeriveListRequest, IEnumerable<GetServiceListResponse>>
    {
        private readonly IUserRepository _userRepository;
        private readonly IMapper _mapper;
        public GetServiceListHandler(IUserRepository userRepository, IMapper mapper)
        {
            _userRepository = userRepository;
            _mapper = mapper;
        }


        public async Task<IEnumerable<GetServiceListResponse>> Handle(GetSeriveListRequest request, CancellationToken cancellationToken)
        {
            // The argument order is tenant first, then user. If both ids share a type, swapping
            // them would still compile, so keep this order in step with the repository signature.
            var result = await _userRepository.GetServiceListAsync(request.TenantId, request.UserId,cancellationToken);
            var response = _mapper.Map<IEnumerable<GetServiceListResponse>>(result);
            return response;
        }
    }
}
