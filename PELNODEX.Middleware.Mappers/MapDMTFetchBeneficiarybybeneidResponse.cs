/*
 * Converts the DMT fetch-by-bene-id record into its response, with DatumEntity mapped to
 * DatumResponse for nested data entries.
 */
using AutoMapper;
using PELNODEX.Contract.Responses.DMT;
using PELNODEX.Repository.Entities;

namespace PELNODEX.Middleware.Mappers
{
    public class MapDMTFetchBeneficiarybybeneidResponse : Profile
    {
        public MapDMTFetchBeneficiarybybeneidResponse()
        {
            CreateMap<DMTFetchBeneficiarybybeneidEntities, DMTFetchBeneficiarybybeneidResponse > ();
            CreateMap<DatumEntity, DatumResponse > ();
        }
    }
}
