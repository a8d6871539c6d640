/*
 * Builds the bus-ticket booking record from a booking request by copying same-named properties.
 */
using AutoMapper;
using PELNODEX.Contract.Requests.BusBooking;
using PELNODEX.Repository.Entities;

namespace PELNODEX.Middleware.Mappers
{
    public class MapBookBusTicketEntity:Profile
    {
        public MapBookBusTicketEntity()
        {
            // DoNotValidate only exempts UserId and TenantId from source-member configuration
            // validation and does not change which values are copied.
            CreateMap<BookBusTicketRequest, BookBusTicketEntities>()
                .ForSourceMember(src => src.UserId, opt => opt.DoNotValidate())
                .ForSourceMember(src => src.TenantId, opt => opt.DoNotValidate());



        }
    }
}
