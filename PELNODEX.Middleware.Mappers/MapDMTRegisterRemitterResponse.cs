/*
 * Converts the DMT remitter registration record into its response, with RegisterDataEntity mapped
 * for the nested registration data.
 */
using AutoMapper;
using PELNODEX.Contract.Responses.DMT;
using PELNODEX.Repository.Entities;

namespace PELNODEX.Middleware.Mappers
{
    public class MapDMTRegisterRemitterResponse : Profile
    {
        public MapDMTRegisterRemitterResponse()
        {
            CreateMap<DMTRegisterRemitterEntities, DMTRegisterRemitterResponse > ();
            CreateMap<RegisterDataEntity, RegisterDataResponse > ();
        }
    }
}
