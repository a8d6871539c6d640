/*
 * Passes a DTH information lookup to the utilities repository and returns the repository's string
 * result unchanged.
 */
using AutoMapper;
using PELNODEX.Contract.Requests.Utilities;
using PELNODEX.Repository.Interfaces;
using MediatR;
using System.Threading;
using System.Threading.Tasks;

namespace PELNODEX.Handlers.Handlers.Utilities
{
    public class DTHInfoHandler : IRequestHandler<DTHInfoRequest,string>
    {
        private readonly IUtilitiesRepository _utilitiesRepository;
        private readonly IMapper _mapper;

        public DTHInfoHandler(IUtilitiesRepository utilitiesRepository, IMapper mapper)
        {
            _utilitiesRepository = utilitiesRepository;
            _mapper = mapper;
        }

        public async Task<string> Handle(DTHInfoRequest request, CancellationToken cancellationToken)
        {
            // Four request values are forwarded in this order: user id, tenant id, Canumber, OP.
            // The string is returned without parsing, so callers receive the repository's text
            // directly.
            var response = await _utilitiesRepository.DTHInfoAsync(request.UserId,request.TenantId,request.Canumber,request.OP,cancellationToken);
            return response;
        }
    }
}
