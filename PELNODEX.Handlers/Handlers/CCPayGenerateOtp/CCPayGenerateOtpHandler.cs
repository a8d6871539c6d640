/*
 * Generates a credit card payment OTP. The request goes straight to the credit card repository,
 * and AutoMapper maps the returned entity into the response contract. There is no logging or error
 * handling here, so repository exceptions reach the caller unchanged.
 */
using AutoMapper;
using PELNODEX.Contract.Requests.CreditCard;
using PELNODEX.Contract.Responses.CreditCard;
using PELNODEX.Repository.Interfaces;
using MediatR;
using System;
using System.Threading.Tasks;

namespace PELNODEX.Handlers.Handlers.CCPayGenerateOtp
{
    public class CCPayGenerateOtpHandler : IRequestHandler<CCPayGenerateOtpRequest, CCPayGenerateOtpResponse>
    {
        private readonly ICreditCardRepository _icreditCardRepository;
        private readonly IMapper _mapper;

        public CCPayGenerateOtpHandler(ICreditCardRepository icreditCardRepository, IMapper mapper)
        {
            _icreditCardRepository = icreditCardRepository;
            _mapper = mapper;
        }

        public async Task<CCPayGenerateOtpResponse> Handle(CCPayGenerateOtpRequest request, CancellationToken cancellationToken)
        {
            var entity = await _icreditCardRepository.GetCCPayGenerateOtpAsync(request, cancellationToken);

            return _mapper.Map<CCPayGenerateOtpResponse>(entity);
        }
    }
}
