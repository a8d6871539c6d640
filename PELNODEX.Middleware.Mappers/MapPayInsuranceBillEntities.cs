/*
 * Converts an insurance bill payment record into PayInsuranceBillResponse by copying same-named
 * properties.
 */
using AutoMapper;
using PELNODEX.Contract.Responses.InsurancePremiun;
using PELNODEX.Repository.Entities;

namespace PELNODEX.Middleware.Mappers
{
    public class MapPayInsuranceBillEntities : Profile
    {
        public MapPayInsuranceBillEntities()
        {
            CreateMap<PayInsuranceBillEntities, PayInsuranceBillResponse>();
        }
    }
}
