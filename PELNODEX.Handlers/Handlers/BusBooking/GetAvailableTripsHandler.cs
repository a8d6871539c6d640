/*
 * Asks the bus booking repository for trips between a source and a destination on a journey date
 * for the caller's user and tenant, and returns the raw string reply.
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
    public class GetAvailableTripsHandler:IRequestHandler<GetAvailableTripsRequest,string>
    {
        private readonly IBusBookingRepository _busbookingRepository;
        public GetAvailableTripsHandler(IBusBookingRepository busbookingRepository)
        {
            _busbookingRepository=busbookingRepository;
        }

        public async Task<string> Handle(GetAvailableTripsRequest request, CancellationToken cancellationToken)
        {
            // The request's source_id, destination_id and date_of_journey are passed through
            // unchecked, so any validation happens in the repository.
            var responsedata= await _busbookingRepository.GetAvailableTrips(request.UserId,request.TenantId,request.source_id,request.destination_id,request.date_of_journey,cancellationToken);

            return responsedata;
        }
    }
}
