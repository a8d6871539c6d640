/*
 * Looks up the districts of one state by passing the request's state id to the user repository and
 * mapping the returned rows to district response items, a type kept with the bus-booking
 * contracts.
 */
using AutoMapper;
using PELNODEX.Contract.Requests.User;
using PELNODEX.Contract.Responses.BusBooking;
using PELNODEX.Repository.Interfaces;
using MediatR;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace PELNODEX.Handlers.Handlers.User
{
    public class GetDistrictHandler : IRequestHandler<GetDistrictRequest, IEnumerable<DistrictResponse>>
    {
        private readonly IUserRepository _userRepository;
        private readonly IMapper _mapper;

        public GetDistrictHandler(IUserRepository userRepository, IMapper mapper)
        {
            _userRepository = userRepository;
            _mapper = mapper;
        }

        public async Task<IEnumerable<DistrictResponse>> Handle(GetDistrictRequest request, CancellationToken cancellationToken)
        {
            // Only request.stateid is read. The result is mapped element by element, so the
            // response has one item per row the repository returns.
            var result = await _userRepository.GetDistrictAsync(request.stateid,cancellationToken);
            var response = _mapper.Map<IEnumerable<DistrictResponse>>(result);
            return response;
        }
    }
}
