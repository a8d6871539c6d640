/*
 * Fetches booked tickets for a reference id under the caller's user and tenant from the bus
 * booking repository and returns the string reply as is.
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
    public class GetBookedTicketsHandler:IRequestHandler<GetBookedTicketsRequest,string>
    {
        private readonly IBusBookingRepository _busbookingRepository;
        public GetBookedTicketsHandler(IBusBookingRepository busbookingRepository)
        {
            _busbookingRepository=busbookingRepository;
        }
        public async Task<string>Handle(GetBookedTicketsRequest request, CancellationToken cancellationToken)
        {
            // The order is user id, tenant id, reference id, and exceptions reach the caller
            // unwrapped.
            var responsedata=await _busbookingRepository.GetBookedTickets(request.userid,request.tenantid,request.ref_id,cancellationToken);

            return responsedata;
        
        }

    }
}
