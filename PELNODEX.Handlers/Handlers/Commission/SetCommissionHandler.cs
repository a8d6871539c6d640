/*
 * Adds or updates a commission setup by passing the whole request to the commission repository. It
 * returns only MediatR's Unit.
 */
using AutoMapper;
using PELNODEX.Contract.Requests.CommissionSetUp;
using PELNODEX.Repository.Interfaces;
using MediatR;
using System;
using System.Threading.Tasks;

namespace PELNODEX.Handlers.Handlers.Commission
{
    public class SetCommissionHandler: IRequestHandler<CommissionSetupRequest, Unit>
    {
        ICommissionRepository _commissionRepository;
        IMapper _mapper;

        public SetCommissionHandler(ICommissionRepository commissionRepository, IMapper mapper)
        {
            _commissionRepository = commissionRepository;
            _mapper = mapper;
        }

        public async Task<Unit> Handle(CommissionSetupRequest request, CancellationToken cancellationToken)
        {
            await _commissionRepository.AddOrUpdateCommissionAsync(request);

            // Unit.Value only signals completion. Repository errors are not caught and reach the
            // caller.
            return Unit.Value;
        }
    }
}
