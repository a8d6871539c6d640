/*
 * Serializes the request's data to JSON, replaces it with the string AES.CryptAESIn returns, then
 * sends the altered request to the DMT repository and maps the result with AutoMapper; the
 * replacement has to come first because the repository receives this same request object.
 */
using AutoMapper;
using PELNODEX.Contract.Requests.DMT;
using PELNODEX.Contract.Responses.DMT;
using PELNODEX.Repository.Interfaces;
using MediatR;
using static PELNODEX.Repository.Repositories.ThirdParty;
using Newtonsoft.Json;

namespace PELNODEX.Handlers.Handlers.DMT {
    public class DMTRegisterRemitterHandler : IRequestHandler<DMTRegisterRemitterRequest, DMTRegisterRemitterResponse> {
        private readonly IDMTRepository _iDMTRepository;
        private readonly IMapper _mapper;

        public DMTRegisterRemitterHandler(IDMTRepository iDMTRepository, IMapper mapper) {
            _iDMTRepository = iDMTRepository;
            _mapper = mapper;
        }

        public async Task<DMTRegisterRemitterResponse> Handle(DMTRegisterRemitterRequest request, CancellationToken cancellationToken) {
            try {
                // If data already holds a string, the serializer quotes and escapes it, so the
                // JSON string literal is what gets passed on.
                string encryptedData = AES.CryptAESIn(JsonConvert.SerializeObject(request.data));
                // The caller's request is changed in place, so handling the same instance twice
                // would serialize and transform the already transformed string.
                request.data = encryptedData;
                var response = await _iDMTRepository.GetDMTRegisterRemitterAsync(request, cancellationToken);
                return _mapper.Map<DMTRegisterRemitterResponse>(response);
            }
            catch (Exception ex) {
                // Any exception from serialization, AES.CryptAESIn, the repository or mapping is
                // rethrown as one Exception, with the original kept as InnerException.
                throw new Exception("Error processing  Encrytion", ex);
            }
        }
    }
}
