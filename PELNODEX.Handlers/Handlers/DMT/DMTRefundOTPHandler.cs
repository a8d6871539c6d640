/*
 * Handles DMTRefundOTPRequest for MediatR. It hands the request straight to the DMT repository and
 * returns the AutoMapper projection of the result as a DMTRefundOTPResponse.
 */
using AutoMapper;
using PELNODEX.Contract.Requests.DMT;
using PELNODEX.Contract.Responses.DMT;
using PELNODEX.Repository.Interfaces;
using MediatR;

namespace PELNODEX.Handlers.Handlers.DMT
{
    public class DMTRefundOTPHandler
    : IRequestHandler<DMTRefundOTPRequest, DMTRefundOTPResponse>
    {
        private readonly IDMTRepository _iDMTRepository;
        private readonly IMapper _mapper;

        public DMTRefundOTPHandler(IDMTRepository iDMTRepository, IMapper mapper)
        {
            _iDMTRepository = iDMTRepository;
            _mapper = mapper;
        }

        public async Task<DMTRefundOTPResponse> Handle(
            DMTRefundOTPRequest request,
            CancellationToken cancellationToken)
        {
            // Every request field goes to the repository untouched; the handler checks none of
            // them itself.
            var result = await _iDMTRepository.GetDMTRefundOTPAsync(
                request,
                cancellationToken);

            return _mapper.Map<DMTRefundOTPResponse>(result);
        }
    }
}
