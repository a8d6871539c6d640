/*
 * Gets cancellation data for a booking reference from the bus booking repository for the caller's
 * user and tenant, returning the string reply without mapping it.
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
    public class GetCancelationDataHandler:IRequestHandler<GetCancelationDataRequest,string>
    {
        private readonly IBusBookingRepository _busbookingRepository;
        public GetCancelationDataHandler(IBusBookingRepository busbookingRepository)
        {
            _busbookingRepository=busbookingRepository;
        }

        public async Task<string> Handle(GetCancelationDataRequest request, CancellationToken cancellationToken)
        {
            // No check is made on ref_id, so an empty or unknown reference is handled by whatever
            // the repository returns.
            var responsedata= await _busbookingRepository.GetCancelationData(request.userid,request.tenantid,request.ref_id,cancellationToken);

            return responsedata;
        }
    }
}
