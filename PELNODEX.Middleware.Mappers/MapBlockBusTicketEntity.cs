/*
 * Builds the bus-ticket block record from a block request, using nested maps for the inventory
 * items and their passengers.
 */
using AutoMapper;
using PELNODEX.Contract.Requests.BusBooking;
using PELNODEX.Repository.Entities;

namespace PELNODEX.Middleware.Mappers
{
    public class MapBlockBusTicketEntity:Profile
    {
        public MapBlockBusTicketEntity()
        {
            // InventoryItems and inventoryItemEntity differ in name, so they are paired
            // explicitly, and each element is converted by the InventoryItem map registered below.
            CreateMap<BlockBusTicketRequest, BlockBusTicketEntities>()
            .ForMember(dest => dest.availableTripId, opt => opt.MapFrom(src => src.availableTripId))
            .ForMember(dest => dest.inventoryItemEntity, opt => opt.MapFrom(src => src.InventoryItems));

            CreateMap<InventoryItem, InventoryItemEntity>()
            .ForMember(dest => dest.passenger, opt => opt.MapFrom(src => src.Passenger));
            CreateMap<Passenger, PassengerEntity>();

        }
    }
}
