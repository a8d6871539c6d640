/*
 * Checks the status of a credit card payment. The request goes to the credit card repository, and
 * AutoMapper turns the returned entity into the response contract. The handler adds no logging or
 * error handling, so failures surface to the caller as thrown.
 */
using AutoMapper;
using PELNODEX.Contract.Requests.CreditCard;
using PELNODEX.Contract.Responses.CreditCard;
using PELNODEX.Repository.Interfaces;
using MediatR;
using System;
using System.Threading.Tasks;

namespace PELNODEX.Handlers.Handlers.CCPaymentStatusEnquiry
{
    public class CCPaymentStatusEnquiryHandler : IRequestHandler<CCPaymentStatusEnquiryRequest, CCPaymentStatusEnquiryResponse>
    {
        private readonly ICreditCardRepository _icreditCardRepository;
        private readonly IMapper _mapper;

        public CCPaymentStatusEnquiryHandler(ICreditCardRepository icreditCardRepository, IMapper mapper)
        {
            _icreditCardRepository = icreditCardRepository;
            _mapper = mapper;
        }

        public async Task<CCPaymentStatusEnquiryResponse> Handle(CCPaymentStatusEnquiryRequest request, CancellationToken cancellationToken)
        {
            var entity = await _icreditCardRepository.GetCCPaymentStatusEnquiryAsync(request, cancellationToken);

            return _mapper.Map<CCPaymentStatusEnquiryResponse>(entity);
        }
    }
}
