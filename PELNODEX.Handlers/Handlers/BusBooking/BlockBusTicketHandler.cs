/*
 * Blocks a bus ticket: AutoMapper turns the incoming request into a BlockBusTicketEntities object,
 * the bus booking repository stores it, and the repository's string result is returned unchanged.
 */
using AutoMapper;
using PELNODEX.Contract.Requests.BusBooking;
using PELNODEX.Repository.Entities;
using PELNODEX.Repository.Interfaces;
using MediatR;
using System;
using System.Threading.Tasks;

namespace PELNODEX.Handlers.Handlers.BusBooking
{
    public class BlockBusTicketHandler: IRequestHandler<BlockBusTicketRequest,string>
    {
        private readonly IBusBookingRepository _busBookingRepository;
        private readonly IMapper _mapper;

        public BlockBusTicketHandler(IBusBookingRepository busBookingRepository, IMapper mapper)
        {
                       _busBookingRepository = busBookingRepository;
                          _mapper = mapper;

               }


        public async Task<string> Handle(BlockBusTicketRequest request, CancellationToken cancellationToken)
        {

            // UserId and TenantId are passed to the repository as separate arguments, so the
            // mapped entity does not need to carry them. A mapping failure throws here, before the
            // repository is called.
            var entity = _mapper.Map<BlockBusTicketEntities>(request);
            return await _busBookingRepository.BlockBusTicketAsync(request.UserId,request.TenantId,entity, cancellationToken);
        }
    }
}
