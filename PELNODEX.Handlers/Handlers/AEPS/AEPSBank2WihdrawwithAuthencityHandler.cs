/*
 * Handles an AEPS bank-2 withdrawal that carries fingerprint data. Request.Data must parse as
 * FingerprintData XML before anything is sent. The whole request is then serialized to JSON and
 * passed through AES.CryptAESIn. The encrypted body goes with the tenant and user ids to
 * IAEPSRepository, and AutoMapper maps the result to the response; any failure is rethrown as one
 * wrapped exception.
 */
using AutoMapper;
using PELNODEX.Contract.Requests.AEPS;
using PELNODEX.Contract.Responses.AEPS;
using PELNODEX.Repository.Interfaces;
using static PELNODEX.Repository.Repositories.ThirdParty;
using MediatR;
using Newtonsoft.Json;
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;

namespace PELNODEX.Handlers.Handlers.AEPS
{
    public class AEPSBank2WihdrawwithAuthencityHandler : IRequestHandler<AEPSBank2WihdrawwithAuthencityRequest, AEPSBank2WihdrawwithAuthencityResponse>
    {
        private readonly IAEPSRepository _iAEPSRepository;
        private readonly IMapper _mapper;

        public AEPSBank2WihdrawwithAuthencityHandler(IAEPSRepository iAEPSRepository, IMapper mapper)
        {
            _iAEPSRepository = iAEPSRepository;
            _mapper = mapper;
        }

        public async Task<AEPSBank2WihdrawwithAuthencityResponse> Handle(AEPSBank2WihdrawwithAuthencityRequest request, CancellationToken cancellationToken)
        {
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(FingerprintData));

                // A null Data makes the StringReader constructor throw before any parsing happens.
                using (StringReader reader = new StringReader(request.Data))
                {
                    // The result is ignored, so the call serves only as a gate: XML not matching
                    // FingerprintData, or containing a DTD (prohibited by these settings), throws
                    // and stops the withdrawal.
                    serializer.Deserialize(XmlReader.Create(reader, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }));
                }

                var jsbody = JsonConvert.SerializeObject(request);

                var data = AES.CryptAESIn(jsbody);

                AEPSBank2EncryptedRequest aESBody = new AEPSBank2EncryptedRequest
                {
                    body = data
                };

                var rs = await _iAEPSRepository.GetAEPSBank2WihdrawwithAuthencityAsync(request.tenantId,request.userId, aESBody.body, cancellationToken);


                var response = _mapper.Map<AEPSBank2WihdrawwithAuthencityResponse>(rs);
                return response;
            }
            catch (Exception ex)
            {
                // Any failure, including the repository call and mapping and not just XML parsing,
                // is rethrown under this message with the cause as InnerException.
                throw new Exception("Error processing fingerprint XML", ex);
            }
        }
    }
}
