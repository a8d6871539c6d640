/*
 * Fetches an AEPS mini statement. It rejects Data that doesn't parse as FingerprintData XML. It
 * then serializes the full request to JSON, passes it through AES.CryptAESIn and sends the result
 * to the AEPS repository with the tenant and user ids. The reply is mapped into the response type.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using AutoMapper;
using PELNODEX.Contract.Requests.AEPS;
using PELNODEX.Contract.Responses.AEPS;
using PELNODEX.Repository.Entities;
using PELNODEX.Repository.Interfaces;
using static PELNODEX.Repository.Repositories.ThirdParty;
using MediatR;
using Newtonsoft.Json;
using System.Xml.Serialization;

namespace PELNODEX.Handlers.Handlers.AEPS
{
    public class AEPSBank2MinistatementHandler : IRequestHandler<AEPSBank2MinistatementRequest, AEPSBank2MinistatementResponse>
    {
        private readonly IAEPSRepository _iAEPSRepository;
        private readonly IMapper _mapper;

        public AEPSBank2MinistatementHandler(IAEPSRepository iAEPSRepository,
              IMapper mapper)
        {
            _iAEPSRepository = iAEPSRepository;
            _mapper = mapper;
        }

        //AEPS CW2 Bank Ministatement
        public async Task<AEPSBank2MinistatementResponse> Handle(AEPSBank2MinistatementRequest request, CancellationToken cancellationToken)
        {

            try
            {
                var serializer = new XmlSerializer(typeof(FingerprintData));
                using (var reader = new StringReader(request.Data))
                {
                    // The result is dropped, so this line only makes malformed or null Data throw
                    // before the request is encrypted or sent.
                    serializer.Deserialize(reader);
                }
                // Serialization happens after the XML check, so the body carries Data exactly as
                // it was checked, together with every other request field.
                var encryptedRequest = AES.CryptAESIn(JsonConvert.SerializeObject(request));
                var encryptedResult = new AEPSBank2EncryptedRequest()
                {
                    body = encryptedRequest,
                };
                var response = await _iAEPSRepository.GetAEPSBank2MinistatementAsync(request.tenantId, request.userId, encryptedResult.body, cancellationToken);
                var mapped = _mapper.Map<AEPSBank2MinistatementResponse>(response);
                return mapped;
            }
            catch (Exception ex)
            {
                // Any failure inside the try block, including the repository call and mapping,
                // surfaces with this message and keeps the cause as InnerException.
                throw new Exception("Error processing fingerprint XML", ex);
            }



        }
    }
}
