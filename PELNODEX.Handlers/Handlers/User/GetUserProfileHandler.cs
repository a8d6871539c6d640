/*
 * Handles GetUserProfileRequest through MediatR. The repository loads the profile entity for the
 * given TenantId and UserId, and AutoMapper turns it into the UserProfileResponse returned to the
 * sender.
 */
using AutoMapper;
using PELNODEX.Contract.Requests.User;
using PELNODEX.Contract.Responses.User;
using PELNODEX.Repository.Interfaces;
using PELNODEX.Shared;
using MediatR;
using System;
using System.Threading.Tasks;

namespace PELNODEX.Handlers.Handlers.User {
    public class GetUserProfileHandler : IRequestHandler<GetUserProfileRequest, UserProfileResponse> {
        private readonly IUserRepository _repository;
        private readonly IMapper _mapper;
        public GetUserProfileHandler(IUserRepository repository, IMapper mapper) {
            _repository = repository;
            _mapper = mapper;
        }
        public async Task<UserProfileResponse> Handle(
            GetUserProfileRequest request,
            CancellationToken cancellationToken) {

            var entity = await _repository.GetUserProfileAsync(request.TenantId, request.UserId, cancellationToken);
            // Under AutoMapper's defaults, a null entity maps to a null response; the handler does
            // not turn it into a not-found error.
            return _mapper.Map<UserProfileResponse>(entity);
        }
    }
}
