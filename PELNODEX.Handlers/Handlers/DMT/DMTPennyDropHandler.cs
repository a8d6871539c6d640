/*
 * Routes DMTPennyDropRequest from MediatR to the DMT repository's GetDMTPennyDropAsync, passing
 * the entire request. AutoMapper maps the result to DMTPennyDropResponse; the handler adds no
 * validation or state of its own.
 */
using AutoMapper;
using PELNODEX.Contract.Requests.DMT;
using PELNODEX.Contract.Responses.DMT;
using PELNODEX.Repository.Interfaces;
using MediatR;

namespace PELNODEX.Handlers.Handlers.DMT
{
    public class DMTPennyDropHandler
    : IRequestHandler<DMTPennyDropRequest, DMTPennyDropResponse>
    {
        private readonly IDMTRepository _iDMTRepository;
        private readonly IMapper _mapper;

        public DMTPennyDropHandler(IDMTRepository iDMTRepository, IMapper mapper)
        {
            _iDMTRepository = iDMTRepository;
            _mapper = mapper;
        }

        public async Task<DMTPennyDropResponse> Handle(
            DMTPennyDropRequest request,
            CancellationToken cancellationToken)
        {
            var result = await _iDMTRepository.GetDMTPennyDropAsync(
                request,
                cancellationToken);

            // Exceptions from the repository or from the mapping reach the sender unchanged.
            return _mapper.Map<DMTPennyDropResponse>(result);
        }
    }
}
