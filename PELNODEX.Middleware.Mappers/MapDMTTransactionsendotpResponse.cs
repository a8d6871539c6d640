/*
 * Converts the DMT transaction send-OTP record into its response type, copying same-named
 * properties.
 */
using AutoMapper;
using PELNODEX.Contract.Responses.DMT;
using PELNODEX.Repository.Entities;

namespace PELNODEX.Middleware.Mappers
{
    public class MapDMTTransactionsendotpResponse : Profile
    {
        public MapDMTTransactionsendotpResponse()
        {
            CreateMap<DMTTransactionsendotpEntities, DMTTransactionsendotpResponse > ();
        }
    }
}
