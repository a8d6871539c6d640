/*
 * Converts the DMT remitter query record into its response, with DMTDataEntity mapped for the
 * nested remitter data.
 */
using AutoMapper;
using PELNODEX.Contract.Responses.DMT;
using PELNODEX.Repository.Entities;

namespace PELNODEX.Middleware.Mappers
{
    public class MapDMTQueryRemitterResponse : Profile
    {
        public MapDMTQueryRemitterResponse()
        {
            CreateMap<DMTQueryRemitterEntities, DMTQueryRemitterResponse > ();
            CreateMap<DMTDataEntity, DMTDataResponse > ();
        }
    }
}
