/*
 * Two MediatR handlers for FinoMATM requests that follow the same flow. Newtonsoft serializes the
 * incoming request to JSON, and the string is run through AES.CryptAESIn. That result goes to the
 * FinoMATM repository together with the request's tenantId and userId, and AutoMapper maps the
 * returned entity to the matching response. Both handlers wrap every failure in a new Exception
 * that keeps the original as InnerException.
 */
using AutoMapper;
using PELNODEX.Contract.Common;
using PELNODEX.Contract.Requests.FinoMATM;
using PELNODEX.Contract.Responses.FinoMATM;
using PELNODEX.Repository.Interfaces;
using static PELNODEX.Repository.Repositories.ThirdParty;
using MediatR;
using Newtonsoft.Json;
using System;
using System.Threading.Tasks;


namespace PELNODEX.Handlers.Handlers.FinoMATM {
    public class MatmFINOThreeWayHandler
    : IRequestHandler<MatmFINOThreeWayRequest, MatmFINOThreeWayResponse> {
        private readonly IFinoMATMRepository _iFinoMATMRepository;
        private readonly IMapper _mapper;

        public MatmFINOThreeWayHandler(IFinoMATMRepository iFinoMATMRepository, IMapper mapper) {
            _iFinoMATMRepository = iFinoMATMRepository;
            _mapper = mapper;
        }

        public async Task<MatmFINOThreeWayResponse> Handle(MatmFINOThreeWayRequest request, CancellationToken cancellationToken) {
            try {
                // Serializes the full request object with default Newtonsoft settings;
                // AES.CryptAESIn then transforms this JSON text.
                var plainJson = JsonConvert.SerializeObject(request);
                var encryptedBody = AES.CryptAESIn(plainJson);
                var encryptedRequest = new MatmFINOEncryptedRequest {
                    body = encryptedBody
                };
                var entity = await _iFinoMATMRepository.GetMatmFINOThreeWayAsync(
                    request.tenantId,
                    request.userId,
                    encryptedRequest.body,
                    cancellationToken);

                return _mapper.Map<MatmFINOThreeWayResponse>(entity);
            }
            catch (Exception ex) {
                // Any failure is rethrown as a plain Exception, including cancellation of the
                // repository call. Callers must inspect InnerException to tell causes apart.
                throw new Exception("Error processing fingerprint XML", ex);
            }
        }
    }

    public class MatmFINOWithdrawStatusHandler
    : IRequestHandler<MatmFINOWithdrawStatusRequest, MatmFINOWithdrawStatusResponse> {
        private readonly IFinoMATMRepository _iFinoMATMRepository;
        private readonly IMapper _mapper;

        public MatmFINOWithdrawStatusHandler(IFinoMATMRepository iFinoMATMRepository, IMapper mapper) {
            _iFinoMATMRepository = iFinoMATMRepository;
            _mapper = mapper;
        }

        public async Task<MatmFINOWithdrawStatusResponse> Handle(MatmFINOWithdrawStatusRequest request, CancellationToken cancellationToken) {
            try {
                // Uses the same serialize, transform and map steps as the three-way handler, but
                // calls the repository's withdraw-status method. The error message text is the
                // same as well.
                var plainJson = JsonConvert.SerializeObject(request);
                var encryptedBody = AES.CryptAESIn(plainJson);
                var encryptedRequest = new MatmFINOEncryptedRequest {
                    body = encryptedBody
                };
                var entity = await _iFinoMATMRepository.GetMatmFINOWithdrawStatusAsync(
                    request.tenantId,
                    request.userId,
                    encryptedRequest.body,
                    cancellationToken);

                return _mapper.Map<MatmFINOWithdrawStatusResponse>(entity);
            }
            catch (Exception ex) {
                throw new Exception("Error processing fingerprint XML", ex);
            }
        }
    }


}
