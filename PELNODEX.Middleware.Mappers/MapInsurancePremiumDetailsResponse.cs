/*
 * Converts the insurance bill details record into GetBillDetailsResponse, with BillFetchEntity
 * mapped to BillFetch for the nested fetched bill.
 */
using AutoMapper;
using PELNODEX.Contract.Responses.InsurancePremiun;
using PELNODEX.Repository.Entities;

namespace PELNODEX.Middleware.Mappers
{
    public class MapInsurancePremiumDetailsResponse : Profile
    {
        public MapInsurancePremiumDetailsResponse()
        {
            CreateMap<InsuranceBillDetailsEntities, GetBillDetailsResponse>();
            CreateMap<BillFetchEntity, BillFetch>();
        }
    }
}
