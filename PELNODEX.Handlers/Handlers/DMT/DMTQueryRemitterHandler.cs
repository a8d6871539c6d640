/*
 * Answers DMTQueryRemitterRequest for MediatR. The DMT repository receives the request and token,
 * and AutoMapper maps the entity it returns into DMTQueryRemitterResponse.
 */
using AutoMapper;
using PELNODEX.Contract.Requests.DMT;
using PELNODEX.Contract.Responses.DMT;
using PELNODEX.Repository.Entities;
using PELNODEX.Repository.Interfaces;
using MediatR;

namespace PELNODEX.Handlers.Handlers.DMT
{
    public class DMTQueryRemitterHandler
    : IRequestHandler<DMTQueryRemitterRequest, DMTQueryRemitterResponse>
    {
        /// <summary>
        /// Both dependencies are injected through the constructor and held read-only, so the
        /// handler carries no per-request state.
        /// </summary>
        private readonly IDMTRepository _iDMTRepository;
        private readonly IMapper _mapper;

        public DMTQueryRemitterHandler(IDMTRepository iDMTRepository, IMapper mapper)
        {
            _iDMTRepository = iDMTRepository;
            _mapper = mapper;
        }

        public async Task<DMTQueryRemitterResponse> Handle(
            DMTQueryRemitterRequest request,
            CancellationToken cancellationToken)
        {
            var result = await _iDMTRepository.GetDMTQueryRemitterAsync(
                request,
                cancellationToken);

            return _mapper.Map<DMTQueryRemitterResponse>(result);
        }
    }
}
