/*
 * Converts source-city entities to response contracts in three layers. Cities map to CityResponse,
 * Datas maps to DataResponse, and the outer result maps to GetSourceCityResponse, with each inner
 * map feeding the one above it.
 */
using AutoMapper;
using PELNODEX.Contract.Responses.BusBooking;
using PELNODEX.Repository.Entities;

namespace PELNODEX.Middleware.Mappers;

public class MapSourceCityResponse : Profile
{
    public MapSourceCityResponse()
    {
        CreateMap<City, CityResponse>();
        
        // Converting the cities member relies on the City map above.
        CreateMap<Datas, DataResponse>()
            .ForMember(dest => dest.cities, opt => opt.MapFrom(src => src.cities));

        CreateMap<GetSourceCityEntities, GetSourceCityResponse>()
            .ForMember(dest => dest.status, 
                opt => opt.MapFrom(src => src.status))
            .ForMember(dest => dest.response_code, 
                opt => opt.MapFrom(src => src.response_code))
            .ForMember(dest => dest.data, 
                opt => opt.MapFrom(src => src.data));
    }
}
