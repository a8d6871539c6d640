/*
 * Runs an AEPS balance enquiry. It first checks that the request's Data string parses as
 * FingerprintData XML. It then serializes the whole request to JSON, passes it through
 * AES.CryptAESIn and sends it to the AEPS repository with the tenant and user ids. The reply is
 * mapped into the response type, and any failure comes back wrapped in one exception.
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
    public class AEPSBank2EnquiryHandler : IRequestHandler<AEPSBank2EnquiryRequest, AEPSBank2EnquiryResponse>
    {
        private readonly IAEPSRepository _iAEPSRepository;
        private readonly IMapper _mapper;

        public AEPSBank2EnquiryHandler(IAEPSRepository iAEPSRepository,
              IMapper mapper)
        {
            _iAEPSRepository = iAEPSRepository;
            _mapper = mapper;
        }

        //AEPS CW2 Bank Enquiry
        public async Task<AEPSBank2EnquiryResponse> Handle(AEPSBank2EnquiryRequest request, CancellationToken cancellationToken)
        {
            try
            {
                var serializer = new XmlSerializer(typeof(FingerprintData));

                using (var reader = new StringReader(request.Data))
                {
                    // The parsed object is not kept, so this call acts as a format check: if Data
                    // doesn't fit FingerprintData the call throws, and a null Data throws in
                    // StringReader, before anything is encrypted or sent.
                    serializer.Deserialize(reader);

                }

                var encryptedRequest = AES.CryptAESIn(JsonConvert.SerializeObject(request));

                var encryptedResult = new AEPSBank2EncryptedRequest()
                {
                    body = encryptedRequest,
                };


                // Tenant id comes before user id here, the same order the cash withdrawal status
                // call uses.
                var response = await _iAEPSRepository.GetAEPSBank2EnquiryAsync(request.tenantId, request.userId, encryptedResult.body, cancellationToken);


                var mapped = _mapper.Map<AEPSBank2EnquiryResponse>(response);

                return mapped;
            }
            catch (Exception ex)
            {
                // The wrapper message is the same for repository, mapping or cancellation failures
                // as for bad XML, so check InnerException to tell them apart.
                throw new Exception("Error processing fingerprint XML", ex);
            }
        }     
    }
}
