/*
 * Runs a transaction enquiry through the wallet repository with the full request and returns the
 * result mapped to the enquiry response type.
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
    public class AirtelCMSTransactionEnquiryHandler : IRequestHandler<AirtelCMSTransactionEnquiryRequest, AirtelCMSTransactionEnquiryResponse>
    {
        private readonly IWalletRepository _iWalletRepository;
        private readonly IMapper _mapper;

        public AirtelCMSTransactionEnquiryHandler(IWalletRepository iWalletRepository, IMapper mapper)
        {
            _iWalletRepository = iWalletRepository;
            _mapper = mapper;
        }

        /// <summary>
        /// The repository call is awaited before mapping, so the response is built only after the
        /// enquiry completes. An exception from the repository, including one raised on
        /// cancellation, propagates and no response is built.
        /// </summary>
        public async Task<AirtelCMSTransactionEnquiryResponse> Handle(AirtelCMSTransactionEnquiryRequest request, CancellationToken cancellationToken)
        {
            var response = await _iWalletRepository.GetAirtelCMSTransactionEnquiryAsync(request, cancellationToken);
            var result = _mapper.Map<AirtelCMSTransactionEnquiryResponse>(response);
            return result;
        }
    }
}
