/*
 * Sends a DGSCustomerGetprofileRequest to the digital gold/silver repository and hands the result
 * back as a DGSCustomerGetprofileResponse built by AutoMapper.
 */
using AutoMapper;
using PELNODEX.Contract.Requests.DigitalGoldSilver;
using PELNODEX.Contract.Responses.DigitalGoldSilver;
using PELNODEX.Repository.Interfaces;
using MediatR;
using System;
using System.Threading.Tasks;

namespace PELNODEX.Handlers.Handlers.DigitalGoldSilver {
    public class DGSCustomerGetprofileHandler : IRequestHandler<DGSCustomerGetprofileRequest, DGSCustomerGetprofileResponse> {
        private readonly IDigitalGoldSilverRepository _iDigitalGoldSilverRepository;
        private readonly IMapper _mapper;

        public DGSCustomerGetprofileHandler(IDigitalGoldSilverRepository iDigitalGoldSilverRepository, IMapper mapper) {
            _iDigitalGoldSilverRepository = iDigitalGoldSilverRepository;
            _mapper = mapper;
        }

        /// <summary>
        /// The request is not inspected here; any requirement on its fields can only be enforced by
        /// the repository.
        /// </summary>
        public async Task<DGSCustomerGetprofileResponse> Handle(DGSCustomerGetprofileRequest request, CancellationToken cancellationToken) {
            var response = await _iDigitalGoldSilverRepository.GetDGSCustomerGetprofileAsync(request, cancellationToken);
            // The fields copied into the response are those that the AutoMapper configuration maps
            // from the repository result.
            return _mapper.Map<DGSCustomerGetprofileResponse>(response);
        }
    }
}
