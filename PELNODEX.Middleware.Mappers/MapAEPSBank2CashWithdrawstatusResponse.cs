/*
 * Converts the AEPS bank 2 cash-withdrawal status record into its response type, copying
 * properties that share names.
 */
using AutoMapper;
using PELNODEX.Contract.Responses.AEPS;
using PELNODEX.Repository.Entities;

namespace PELNODEX.Middleware.Mappers
{
    public class MapAEPSBank2CashWithdrawstatusResponse : Profile
    {
        public MapAEPSBank2CashWithdrawstatusResponse()
        {
            CreateMap<AEPSBank2CashWithdrawstatusEntities, AEPSBank2CashWithdrawstatusResponse>();
        }
    }
}
