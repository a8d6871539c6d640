/*
 * Fetches the status of an AEPS cash withdrawal. The whole request is serialized to JSON, passed
 * through AES.CryptAESIn, and sent as the body to the AEPS repository along with the tenant and
 * user ids. The repository's reply is then mapped by AutoMapper into the response type.
 */
using System;
using System.Threading.Tasks;
using AutoMapper;
using PELNODEX.Contract.Requests.AEPS;
using PELNODEX.Contract.Responses.AEPS;
using PELNODEX.Repository.Entities;
using PELNODEX.Repository.Interfaces;
using static PELNODEX.Repository.Repositories.ThirdParty;
using MediatR;
using Newtonsoft.Json;

namespace PELNODEX.Handlers.Handlers.AEPS
{
    public class AEPSBank2CashWithdrawstatusHandler : IRequestHandler<AEPSBank2CashWithdrawstatusRequest, AEPSBank2CashWithdrawstatusResponse>
    {
        private readonly IAEPSRepository _iAEPSRepository;
        private readonly IMapper _mapper;

        public AEPSBank2CashWithdrawstatusHandler(IAEPSRepository iAEPSRepository,
              IMapper mapper)
        {
            _iAEPSRepository = iAEPSRepository;
            _mapper = mapper;
        }

        //AEPS Cw2 bank withdraw status
        public async Task<AEPSBank2CashWithdrawstatusResponse> Handle(AEPSBank2CashWithdrawstatusRequest request, CancellationToken cancellationToken)
        {
            try { 
            // The JSON holds every request field, tenantId and userId included, so those ids
            // travel both inside the body and as separate arguments.
            var encryptedRequest = AES.CryptAESIn(JsonConvert.SerializeObject(request));

            var encryptedResult=new AEPSBank2EncryptedRequest()
            {
                body=encryptedRequest,
            };

            var response = await _iAEPSRepository.GetAEPSBank2CashWithdrawstatusAsync(request.tenantId, request.userId, encryptedResult.body, cancellationToken);


            var mapped = _mapper.Map<AEPSBank2CashWithdrawstatusResponse>(response);

            return mapped;
            }
             catch (Exception ex)
            {
             // Every exception from the try block is rethrown with this one message, whether it
             // comes from serialization, the repository, mapping or cancellation, and the original
             // is kept as InnerException.
             throw new Exception("Error processing fingerprint XML", ex);
            }
        }  
    }
}
