/*
 * Sends a refund OTP verification request to the wallet repository and maps its result to
 * RefundVerifyOtpResponse.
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
    public class RefundVerifyOtpHandler : IRequestHandler<RefundVerifyOtpRequest, RefundVerifyOtpResponse>
    {
        private readonly IWalletRepository _iWalletRepository;
        private readonly IMapper _mapper;
        public RefundVerifyOtpHandler(IWalletRepository iWalletRepository, IMapper mapper)
        {
            _iWalletRepository = iWalletRepository;
            _mapper = mapper;
        }

        /// <summary>
        /// Nothing here compares or checks the OTP; the method only forwards the request and
        /// converts the result. An exception from either step propagates to the MediatR caller.
        /// </summary>
        public async Task<RefundVerifyOtpResponse> Handle(RefundVerifyOtpRequest request, CancellationToken cancellationToken)
        {
            var response = await _iWalletRepository.GetRefundVerifyOtpAsync(request, cancellationToken);
            var result = _mapper.Map<RefundVerifyOtpResponse>(response);
            return result;
        }
    }
}
