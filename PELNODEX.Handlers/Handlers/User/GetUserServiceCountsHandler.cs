/*
 * Answers a MediatR per-user service count query by loading entities from the user repository and
 * mapping them to response objects with AutoMapper.
 */
using AutoMapper;
using PELNODEX.Contract.Requests.User;
using PELNODEX.Contract.Responses.User;
using PELNODEX.Repository.Interfaces;
using MediatR;

namespace PELNODEX.Handlers.Handlers.User;

public class GetUserServiceCountsHandler : IRequestHandler<GetUserServiceCountsRequest, IEnumerable<GetUserServiceCountsResponse>>
{
    private readonly IUserRepository _userRepository;
    private readonly IMapper _mapper;

    public GetUserServiceCountsHandler(IUserRepository userRepository, IMapper mapper)
    {
        _userRepository = userRepository;
        _mapper = mapper;
    }

    public async Task<IEnumerable<GetUserServiceCountsResponse>> Handle(GetUserServiceCountsRequest request, CancellationToken cancellationToken)
    {
        // The request's UserId goes to the repository unchanged, and the caller's cancellation
        // token is passed through so the query can be cancelled.
        var entities = await _userRepository.GetUserServiceCountsAsync(request.UserId, cancellationToken);
        // Each response's shape depends on the mapper's configured map from the repository's
        // entity type.
        return _mapper.Map<IEnumerable<GetUserServiceCountsResponse>>(entities);
    }
}
