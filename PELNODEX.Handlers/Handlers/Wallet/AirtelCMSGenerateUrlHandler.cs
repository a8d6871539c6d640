/*
 * Asks the wallet repository to generate a URL for the given request and maps the repository's
 * answer to the URL-generation response type.
 */
using AutoMapper;
using PELNODEX.Contract.Requests.Wallet;
using PELNODEX.Contract.Responses.Wallet;
using PELNODEX.Repository.Interfaces;
using MediatR;
using System.Threading;
using System.Threading.Tasks;

namespace PELNODEX.Handlers.Handlers.Wallet
{
    public class AirtelCMSGenerateUrlHandler:IRequestHandler<AirtelCMSGenerateUrlRequest, AirtelCMSGenerateUrlResponse>
    {
        private readonly IWalletRepository _iWalletRepository;
        private readonly IMapper _mapper;

        public AirtelCMSGenerateUrlHandler(IWalletRepository iWalletRepository, IMapper mapper)
        {
            _iWalletRepository = iWalletRepository;
            _mapper = mapper;
        }

        /// <summary>
        /// The request object is handed over whole. There is no logic between the repository call
        /// and the mapping, so an exception from either step reaches the MediatR caller unchanged.
        /// </summary>
        public async Task<AirtelCMSGenerateUrlResponse> Handle(AirtelCMSGenerateUrlRequest request, CancellationToken cancellationToken)
        {
            var response = await _iWalletRepository.GetAirtelCMSGenerateUrlAsync(request, cancellationToken);
            var result = _mapper.Map<AirtelCMSGenerateUrlResponse>(response);
            return result;
        }
    }
}
