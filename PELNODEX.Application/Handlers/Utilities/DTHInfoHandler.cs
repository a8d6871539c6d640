/*
 * Handles DTHInfoRequest in two steps: fetches the subscriber entity from the utilities repository
 * by Canumber and OP, then lets AutoMapper turn it into a DTHInfoResponse.
 */
using AutoMapper;
using PELNODEX.Application.Requests.Utilities;
using PELNODEX.Application.Responses.Utilities;
using PELNODEX.Infrastructure.Interfaces;
using MediatR;

namespace PELNODEX.Application.Handlers.Utilities
{
    public class DTHInfoHandler : IRequestHandler<DTHInfoRequest,DTHInfoResponse>
    {
        private readonly IUtilitiesRepository _utilitiesRepository;    

        private readonly IMapper _mapper;       
        public DTHInfoHandler(IUtilitiesRepository utilitiesRepository, IMapper mapper) 
        { 
        _utilitiesRepository = utilitiesRepository;

            _mapper = mapper;   
        }

        public async Task<DTHInfoResponse> Handle(DTHInfoRequest request, CancellationToken cancellationToken)
        {
         var DTHInfoEntities = await _utilitiesRepository.DTHInfoAsync(request.Canumber,request.OP,cancellationToken); 
         // Needs an AutoMapper map from the repository's entity type to DTHInfoResponse; without
         // one configured, Map throws at run time.
         return _mapper.Map<DTHInfoResponse>(DTHInfoEntities);
        }
    }
}
