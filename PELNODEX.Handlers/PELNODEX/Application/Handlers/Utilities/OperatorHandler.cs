/*
 * Returns the operator list for a user and tenant from the recharge repository, mapped to
 * OperatorResponse.
 */
using AutoMapper;
using PELNODEX.Contract.Requests.Utilities;
using PELNODEX.Contract.Responses.Recharge;
using PELNODEX.Repository.Entities;
using PELNODEX.Repository.Interfaces;
using MediatR;
using System.Threading;
using System.Threading.Tasks;

namespace PELNODEX.Application.Handlers.Utilities
{
    public class OperatorHandler : IRequestHandler<OperatorListRequest, OperatorResponse>
    {
        private readonly IRechargeRepository _rechargeRepository;
        private readonly IMapper _mapper;
        public OperatorHandler(IRechargeRepository rechargeRepository, IMapper mapper)
        {
            _rechargeRepository = rechargeRepository;
            _mapper = mapper;
        }

        public async Task<OperatorResponse> Handle(OperatorListRequest request, CancellationToken cancellationToken)
        {
            // This is the same repository call the HLR check handler makes to resolve operator
            // ids. Here the whole list is mapped and returned instead of being searched.
            var result = await _rechargeRepository.OperatorList(request.userId,request.tenantId,cancellationToken);
            var response = _mapper.Map<OperatorResponse>(result);
            return response;
        }
    }
}
