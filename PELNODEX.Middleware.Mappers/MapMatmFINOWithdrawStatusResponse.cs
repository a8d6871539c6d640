/*
 * Converts the Matm withdrawal status record into its response type by copying same-named
 * properties.
 */
using AutoMapper;
using PELNODEX.Contract.Responses.FinoMATM;
using PELNODEX.Repository.Entities;

namespace PELNODEX.Middleware.Mappers
{
    public class MapMatmFINOWithdrawStatusResponse : Profile
    {
        public MapMatmFINOWithdrawStatusResponse()
        {
            CreateMap<MatmFINOWithdrawStatusEntities, MatmFINOWithdrawStatusResponse > ();
        }
    }
}
