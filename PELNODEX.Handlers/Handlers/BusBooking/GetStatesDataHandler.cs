/*
 * Fetches the list of states from the bus booking repository and maps it into GetStatesResponse
 * with AutoMapper.
 */
using AutoMapper;
using PELNODEX.Contract.Requests.BusBooking;
using PELNODEX.Contract.Responses.BusBooking;
using PELNODEX.Repository.Entities;
using PELNODEX.Repository.Interfaces;
using MediatR;
using System;
using System.Threading.Tasks;

namespace PELNODEX.Handlers.Handlers.BusBooking
{
    public class GetStatesDataHandler:IRequestHandler<GetStatesRequest,GetStatesResponse>
    {
        private readonly IBusBookingRepository _busbookingRepository;
        private readonly IMapper _mapper;

        public GetStatesDataHandler(IBusBookingRepository busbookingRepository, IMapper mapper)
        {
            _busbookingRepository = busbookingRepository;
            _mapper = mapper;
        }   

        public async Task<GetStatesResponse> Handle(GetStatesRequest request, CancellationToken cancellationToken)
        {
            // The repository call takes only the cancellation token, so none of the request's
            // fields, user or tenant included, reach it. Any failure there or in mapping goes to
            // the caller unwrapped.
            var states= await _busbookingRepository.GetStatesDataAsync(cancellationToken);

            var mapped= _mapper.Map<GetStatesResponse>(states);

            return mapped;
        }
    }
}
