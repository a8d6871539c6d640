/*
 * Converts the DMT remitter verification record into its response type by copying properties of
 * matching name.
 */
using AutoMapper;
using PELNODEX.Contract.Responses.DMT;
using PELNODEX.Repository.Entities;

namespace PELNODEX.Middleware.Mappers
{
    public class MapDMTRemitterAadharVerifyResponse : Profile
    {
        public MapDMTRemitterAadharVerifyResponse()
        {
            CreateMap<DMTRemitterAadharVerifyEntities, DMTRemitterAadharVerifyResponse > ();
        }
    }
}
