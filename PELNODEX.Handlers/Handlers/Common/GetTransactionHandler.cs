/*
 * Fetches a user's transaction history within a tenant and maps each repository entity into a
 * TransactionDetailsResponse with AutoMapper.
 */
using AutoMapper;
using PELNODEX.Contract.Requests.Common;
using PELNODEX.Contract.Responses.Common;
using PELNODEX.Repository.Interfaces;
using MediatR;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace PELNODEX.Handlers.Handlers.Common
{
    public class GetTransactionHandler : IRequestHandler<GetTransactionRequest, IEnumerable<TransactionDetailsResponse>>
    {
        private readonly ITransactionRepository _itransactionRepository;
        private readonly IMapper _mapper;
        public GetTransactionHandler(ITransactionRepository itransactionRepository, IMapper mapper)
        {
            _itransactionRepository = itransactionRepository;
            _mapper = mapper;
        }
        public async Task<IEnumerable<TransactionDetailsResponse>> Handle(GetTransactionRequest request, CancellationToken cancellationToken)
        {

            // TransactionType and RecentOnly are passed after the cancellation token as filters.
            // The handler does no filtering of its own, so what an empty type or RecentOnly
            // selects is decided by the repository.
            var entities = await _itransactionRepository.GetTransactionDetails(request.TenantID, request.UserID, cancellationToken, request.TransactionType, request.RecentOnly);
               

            return _mapper.Map<IEnumerable<TransactionDetailsResponse>>(entities);
        }


    }



}
