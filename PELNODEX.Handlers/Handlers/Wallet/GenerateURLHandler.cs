/*
 * Generates a URL through the wallet repository from the full request and maps the result to
 * GenerateURLResponse.
 */
using AutoMapper;
using PELNODEX.Contract.Requests.Wallet;
using PELNODEX.Contract.Responses.Wallet;
using PELNODEX.Repository.Entities;
using PELNODEX.Repository.Interfaces;
using MediatR;
using System.Threading;
using System.Threading.Tasks;

namespace PELNODEX.Handlers.Handlers.Wallet
{
    public class GenerateURLHandler : IRequestHandler<GenerateURLRequest, GenerateURLResponse>
    {
        private readonly IWalletRepository _iWalletRepository;
        private readonly IMapper _mapper;

        public GenerateURLHandler(IWalletRepository iWalletRepository, IMapper mapper)
        {
            _iWalletRepository = iWalletRepository;
            _mapper = mapper;
        }

        /// <summary>
        /// The repository call and the mapping run in sequence. The mapping needs a configured
        /// AutoMapper map from the repository's return type, and under AutoMapper defaults a null
        /// repository result maps to a null response.
        /// </summary>
        public async Task<GenerateURLResponse> Handle(GenerateURLRequest request, CancellationToken cancellationToken)
        {
            var response = await _iWalletRepository.GetGenerateURLAsync(request, cancellationToken);
            var result = _mapper.Map<GenerateURLResponse>(response);
            return result;
        }
    }
}
