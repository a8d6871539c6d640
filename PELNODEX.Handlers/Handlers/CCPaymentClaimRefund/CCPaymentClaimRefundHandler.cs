/*
 * Handles a credit card payment refund claim. The request goes to the credit card repository, and
 * AutoMapper maps the resulting entity into the response contract. Nothing is logged or caught
 * here, so repository exceptions pass straight to the caller.
 */
using AutoMapper;
using PELNODEX.Contract.Requests.CreditCard;
using PELNODEX.Contract.Responses.CreditCard;
using PELNODEX.Repository.Interfaces;
using MediatR;
using System;
using System.Threading.Tasks;

namespace PELNODEX.Handlers.Handlers.CCPaymentClaimRefund
{
    public class CCPaymentClaimRefundHandler: IRequestHandler<CCPaymentClaimRefundRequest, CCPaymentClaimRefundResponse>
    {
        private readonly ICreditCardRepository _icreditCardRepository;
        private readonly IMapper _mapper;

        public CCPaymentClaimRefundHandler(ICreditCardRepository icreditCardRepository, IMapper mapper)
        {
            _icreditCardRepository = icreditCardRepository;
            _mapper = mapper;
        }

        public async Task<CCPaymentClaimRefundResponse> Handle(CCPaymentClaimRefundRequest request, CancellationToken cancellationToken)
        {
            var entity = await _icreditCardRepository.GetCCPaymentClaimRefundAsync(request, cancellationToken);

            return _mapper.Map<CCPaymentClaimRefundResponse>(entity);
        }
    }
}
