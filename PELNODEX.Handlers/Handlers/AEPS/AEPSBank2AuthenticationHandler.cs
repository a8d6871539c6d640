/*
 * Validates that the request's fingerprint data is well-formed FingerprintData XML, then
 * serializes the whole request to JSON, encrypts it with AES.CryptAESIn and passes that single
 * encrypted body, with the tenant and user ids, to the AEPS repository. The repository's answer is
 * mapped by AutoMapper into the response the caller receives.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using AutoMapper;
using PELNODEX.Contract.Requests.AEPS;
using PELNODEX.Contract.Responses.AEPS;
using PELNODEX.Handlers.Handlers.AEPS;
using PELNODEX.Repository.Entities;
using PELNODEX.Repository.Interfaces;
using static PELNODEX.Repository.Repositories.ThirdParty;
using MediatR;
using Newtonsoft.Json;
using System.Xml.Serialization;

namespace PELNODEX.Handlers.Handlers.AEPS
{
    public class AEPSBank2AuthenticationHandler : IRequestHandler<AEPSBank2AuthenticationRequest, AEPSBank2AuthenticationResponse>
    {
        private readonly IAEPSRepository _iAEPSRepository;
        private readonly IMapper _mapper;

        public AEPSBank2AuthenticationHandler(IAEPSRepository iAEPSRepository,
              IMapper mapper)
        {
            _iAEPSRepository = iAEPSRepository;
            _mapper = mapper;
        }

        //AEPS CW2 bank Authentication
        public async Task<AEPSBank2AuthenticationResponse> Handle(AEPSBank2AuthenticationRequest request, CancellationToken cancellationToken)
        {
            try
            {
                var serializer=new XmlSerializer(typeof(FingerprintData));
                using (var reader = new StringReader(request.Data))
                {
                    // The deserialized object is discarded; this call only throws when
                    // request.Data does not parse as FingerprintData, which stops the handler
                    // before anything is encrypted or sent.
                    serializer.Deserialize(reader);

                }

                var encryptedRequest = AES.CryptAESIn(JsonConvert.SerializeObject(request));

                AEPSBank2EncryptedRequest aEPSBank2EncryptedRequest = new AEPSBank2EncryptedRequest()
                {
                    body = encryptedRequest
                };

                var response = await _iAEPSRepository.GetAEPSBank2AuthenticationAsync(request.tenantId, request.userId, aEPSBank2EncryptedRequest.body, cancellationToken);



                var mapped = _mapper.Map<AEPSBank2AuthenticationResponse>(response);

                return mapped;

            }
            catch (Exception ex)
            {
                // Every exception in the try block, including repository and mapping failures, is
                // rewrapped with this message; the cause stays in InnerException.
                throw new Exception("Error processing fingerprint XML", ex);
            }
            



        }
    }
}
