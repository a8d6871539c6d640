/*
 * Requests an OTP for a credit card payment refund. The request goes to the credit card
 * repository, and AutoMapper maps the returned entity into the response. Exceptions are not caught
 * here, so any repository failure propagates to the caller.
 */
using AutoMapper;
using PELNODEX.Contract.Requests.CreditCard;
using PELNODEX.Contract.Responses.CreditCard;
using PELNODEX.Repository.Interfaces;
using MediatR;
using System;
using System.Threading.Tasks;

namespace PELNODEX.Handlers.Handlers.CCPaymentRefundOtp
{
    public class CCPaymentRefundOtpHandler : IRequestHandler<CCPaymentRefundOtpRequest, CCPaymentRefundOtpResponse>
    {
        private readonly ICreditCardRepository _icreditCardRepository;
        private readonly IMapper _mapper;

        public CCPaymentRefundOtpHandler(ICreditCardRepository icreditCardRepository, IMapper mapper)
        {
            _icreditCardRepository = icreditCardRepository;
            _mapper = mapper;
        }

        public async Task<CCPaymentRefundOtpResponse> Handle(CCPaymentRefundOtpRequest request, CancellationToken cancellationToken)
        {
            var entity = await _icreditCardRepository.GetCCPaymentRefundOtpAsync(request, cancellationToken);

            return _mapper.Map<CCPaymentRefundOtpResponse>(entity);
        }
    }
}
