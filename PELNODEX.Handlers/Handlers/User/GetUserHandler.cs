/*
 * Loads one user by id from the user repository and returns it mapped to a UserDto.
 */
using AutoMapper;
using PELNODEX.Contract.Requests.User;
using PELNODEX.Repository.Interfaces;
using MediatR;
using System.Threading;
using System.Threading.Tasks;

namespace PELNODEX.Handlers.Handlers.User
{
    public class GetUserHandler : IRequestHandler<GetUserQuery, UserDto>
    {
        private readonly IUserRepository _repository;
        private readonly IMapper _mapper;

        public GetUserHandler(IUserRepository repository, IMapper mapper)
        {
            _repository = repository;
            _mapper = mapper;
        }

        /// <summary>
        /// If the repository returns null for an unknown id, AutoMapper's default behaviour maps it
        /// to a null UserDto, which is passed straight back to the caller.
        /// </summary>
        public async Task<UserDto> Handle(GetUserQuery request, CancellationToken cancellationToken)
        {
            var entity = await _repository.GetUserByIdAsync(request.UserId, cancellationToken);
            return _mapper.Map<UserDto>(entity);
        }
    }
}
