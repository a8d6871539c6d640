/*
 * Books a bus ticket. AutoMapper turns the request into a BookBusTicketEntities object, which is
 * handed to the bus booking repository with the user and tenant ids, and the repository's string
 * reply is returned unparsed.
 */
using AutoMapper;
using PELNODEX.Contract.Requests.BusBooking;
using PELNODEX.Repository.Entities;
using PELNODEX.Repository.Interfaces;
using MediatR;
using System;

namespace PELNODEX.Handlers.Handlers.BusBooking
{
    public class BookBusTicketHandler : IRequestHandler<BookBusTicketRequest, string>
    {
        private readonly IBusBookingRepository _busBookingRepository;
        private readonly IMapper _mapper;

        public BookBusTicketHandler(IBusBookingRepository busBookingRepository, IMapper mapper)
        {
            _busBookingRepository = busBookingRepository;
            _mapper = mapper; 
        }
        public async Task<string> Handle(BookBusTicketRequest request, CancellationToken cancellationToken)
        {
            // The mapping profile decides which request fields reach the entity, so a new request
            // field has no effect until it is mapped.
            var mapped= _mapper.Map<BookBusTicketEntities>(request);

            // User id goes first, then tenant id.
            var response = await _busBookingRepository.BookBusTicketAsync(request.UserId,request.TenantId,mapped, cancellationToken);

            return response;

        }
    }
}
