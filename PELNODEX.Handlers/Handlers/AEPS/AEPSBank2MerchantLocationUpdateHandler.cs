/*
 * Sends a merchant location update to the AEPS repository and maps its reply into the response
 * type with AutoMapper. There is no serialization, encryption or error wrapping here, so
 * exceptions reach the caller unchanged.
 */
using AutoMapper;
using PELNODEX.Contract.Requests.AEPS;
using PELNODEX.Contract.Responses.AEPS;
using PELNODEX.Repository.Entities;
using PELNODEX.Repository.Interfaces;
using MediatR;

namespace PELNODEX.Handlers.Handlers.AEPS
{
    public class AEPSBank2MerchantLocationUpdateHandler : IRequestHandler<AEPSBank2MerchantLocationUpdateRequest, AEPSBank2MerchantLocationUpdateResponse>
    {
        private readonly IAEPSRepository _iAEPSRepository;
        private readonly IMapper _mapper ;

        public AEPSBank2MerchantLocationUpdateHandler(IAEPSRepository iAEPSRepository, IMapper mapper)
        {
            _iAEPSRepository = iAEPSRepository;
            _mapper = mapper;
        }
        public async Task<AEPSBank2MerchantLocationUpdateResponse> Handle(AEPSBank2MerchantLocationUpdateRequest request, CancellationToken cancellationToken)
        {
            // The whole request object goes to the repository rather than separate tenant and user
            // ids, so any field added to the request reaches it.
            var response = await _iAEPSRepository.GetAEPSBank2MerchantLocationUpdateAsync(request, cancellationToken);

            var mapped = _mapper.Map<AEPSBank2MerchantLocationUpdateResponse>(response);

            return mapped;
        }
    }
}
