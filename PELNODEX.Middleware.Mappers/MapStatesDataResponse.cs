/*
 * Converts states entities to responses, turning StatesEntity values into StateData.
 */
using AutoMapper;
using PELNODEX.Contract.Responses.BusBooking;
using PELNODEX.Repository.Entities;

namespace PELNODEX.Middleware.Mappers;

public class MapStatesDataResponse : Profile
{
    public MapStatesDataResponse()
    {
        // The member names differ here, so without this MapFrom stateData would stay at its
        // default.
        CreateMap<StatesEntities, GetStatesResponse>()
            .ForMember(dest => dest.stateData, 
                opt => opt.MapFrom(src => src.stateEntity)); 
        
        CreateMap<StatesEntity, StateData>();
    }
}
