/*
 * Fetches details of one trip by trip_id for the caller's user and tenant from the bus booking
 * repository and returns the raw string reply.
 */
using AutoMapper;
using PELNODEX.Contract.Requests.BusBooking;
using PELNODEX.Contract.Responses.BusBooking;
using PELNODEX.Repository.Entities;
using PELNODEX.Repository.Interfaces;
using MediatR;
using System;

namespace PELNODEX.Handlers.Handlers.BusBooking
{
    public class GetCurrentTripDetailsHandler:IRequestHandler<GetCurrentTripDetailRequest,string>
    {
        private readonly IBusBookingRepository _busbookingRepository;
        public GetCurrentTripDetailsHandler(IBusBookingRepository busbookingRepository)
        {
                _busbookingRepository=busbookingRepository;
        }
       
        public async Task<string>Handle(GetCurrentTripDetailRequest request, CancellationToken cancellationToken)
        {
            // UserId and TenantId use Pascal case here, while trip_id keeps its snake case name.
            var responsedata= await _busbookingRepository.GetCurrentTripDetails(request.UserId,request.TenantId,request.trip_id,cancellationToken);

            return responsedata;
        }
    }
}
