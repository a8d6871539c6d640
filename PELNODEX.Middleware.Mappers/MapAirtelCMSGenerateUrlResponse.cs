/*
 * Converts the CMS generate-URL wallet record into its response type, copying properties that
 * share names.
 */
using AutoMapper;
using PELNODEX.Contract.Responses.Wallet;
using PELNODEX.Repository.Entities;

namespace PELNODEX.Middleware.Mappers
{
    public class MapAirtelCMSGenerateUrlResponse : Profile
    {
        public MapAirtelCMSGenerateUrlResponse()
        {
            CreateMap<AirtelCMSGenerateUrlEntities, AirtelCMSGenerateUrlResponse > ();
        }
    }
}
