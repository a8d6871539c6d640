/*
 * Passes the caller's user and tenant ids to the AEPS repository and returns its string reply as
 * is, with no mapping or parsing.
 */
using PELNODEX.Contract.Requests.AEPS;
using PELNODEX.Repository.Interfaces;
using MediatR;

namespace PELNODEX.Handlers.Handlers.AEPS
{
    public class AEPSBank2BankListHandler : IRequestHandler<AEPSBank2BankListRequest, string>

    {
        private readonly IAEPSRepository _aepsRepository;
        public AEPSBank2BankListHandler(IAEPSRepository aepsRepository)
        {
            _aepsRepository = aepsRepository;
        }

        public async Task<string> Handle(AEPSBank2BankListRequest request, CancellationToken cancellationToken)
        {
            
            // User id goes first here, while the other AEPS repository calls in these handlers
            // take the tenant id first.
            var result = await _aepsRepository.AEPSBank2BankList(request.userId, request.tenantId, cancellationToken);

            return result;
        }
    }
}
