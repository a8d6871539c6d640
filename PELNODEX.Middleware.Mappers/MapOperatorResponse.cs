/*
 * Converts recharge operator records, including their operator data, into responses.
 */
using AutoMapper;
using PELNODEX.Contract.Responses.Recharge;
using PELNODEX.Repository.Entities;

namespace PELNODEX.Middleware.Mappers
{
    public class MapOperatorResponse : Profile
    {
        public MapOperatorResponse()
        {
            // operatorDatas and operatorDataResponse differ in name, so they are paired
            // explicitly, and each element goes through the OperatorData map below.
            CreateMap<OperatorEntities, OperatorResponse>()
                .ForMember(dest => dest.operatorDataResponse, opt => opt.MapFrom(src => src.operatorDatas));
            CreateMap<OperatorData, OperatorDataResponse>();
        }
    }
}
