/*
 * Converts the DMT refund claim record into its response type, copying same-named properties.
 */
using AutoMapper;
using PELNODEX.Contract.Responses.DMT;
using PELNODEX.Repository.Entities;

namespace PELNODEX.Middleware.Mappers
{
    public class MapDMTClaimRefundResponse : Profile
    {
        public MapDMTClaimRefundResponse()
        {
            CreateMap<DMTClaimRefundEntities, DMTClaimRefundResponse > ();
        }
    }
}
