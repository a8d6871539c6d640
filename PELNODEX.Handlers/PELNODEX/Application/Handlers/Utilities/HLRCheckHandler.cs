/*
 * Checks a number through the utilities repository, then fetches the recharge operator list and
 * fills in the operator id on the mapped response by matching operator names. It depends on two
 * repositories, so both must be resolvable for the handler to be built.
 */
using AutoMapper;
using PELNODEX.Contract.Requests.Utilities;
using PELNODEX.Contract.Responses.Utilities;
using PELNODEX.Repository.Interfaces;
using MediatR;
using System;
using System.Linq;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;

namespace PELNODEX.Application.Handlers.Utilities
{
    public class HLRCheckHandler : IRequestHandler<HLRCheckRequest, HLRCheckResponse>
    {
        private readonly IUtilitiesRepository _utilitiesRepository;
        private readonly IRechargeRepository _rechargeRepository;
        private readonly IMapper _mapper;

        public HLRCheckHandler(IUtilitiesRepository utilitiesRepository, IRechargeRepository rechargeRepository, IMapper mapper)
        {
            _utilitiesRepository = utilitiesRepository;
            _rechargeRepository = rechargeRepository;
            _mapper = mapper;
        }

        public async Task<HLRCheckResponse> Handle(HLRCheckRequest request, CancellationToken cancellationToken)
        {
            var result = await _utilitiesRepository.HLRCheckAsync(
                request.UserId,request.TenantId,request.Number,request.Type,cancellationToken);

            // The operator list is fetched only after the check finishes, not in parallel, and
            // with the same user and tenant ids.
            var operatorList =await _rechargeRepository.OperatorList(request.UserId, request.TenantId, cancellationToken);
            var response = _mapper.Map<HLRCheckResponse>(result);

            // Matches operatorDatas entries whose name equals result.Info.Operator exactly. With
            // no match, FirstOrDefault gives the default value of the id type; with duplicates,
            // the first entry wins.
            var operatorId = operatorList.operatorDatas.Where(x => x.name == result.Info.Operator).Select(x => x.id).FirstOrDefault();

            // This is set after mapping, so it overwrites any OperatorID the map produced.
            response.Info.OperatorID = operatorId;
            return response;
        }
    }
}
