/*
 * Applies a user-details update. The handler copies the MediatR request field by field into an
 * UpdateUserDetailEntity, sets the audit fields itself, and returns the repository's string result
 * to the sender.
 */
using AutoMapper;
using PELNODEX.Contract.Requests.User;
using PELNODEX.Repository.Entities;
using PELNODEX.Repository.Interfaces;
using PELNODEX.Shared;
using MediatR;
using System;
using System.Threading.Tasks;

namespace PELNODEX.Handlers.Handlers.User {
    public class UpdateUserDetailsHandler : IRequestHandler<UpdateUserDetailsRequest, string> {
        private readonly IUserRepository _userRepository;
        private readonly IMapper _mapper;
        public UpdateUserDetailsHandler(IUserRepository userRepository, IMapper mapper) {
            _userRepository = userRepository;
            _mapper = mapper;
        }
        public async Task<string> Handle(UpdateUserDetailsRequest request, CancellationToken cancellationToken) {
            // Each field is copied explicitly, so a new request field reaches the repository only
            // if it is also added to this initializer. LastModifiedDate is stamped with
            // DateTime.Now, the server's local time rather than UTC, when the handler runs.
            var userDetails = new UpdateUserDetailEntity {
                UserID = request.UserID,
                FirstName = request.FirstName,
                LastName = request.LastName,
                Email = request.Email,
                PhoneNumber = request.PhoneNumber,
                CityID = request.CityID,
                IsActive = request.IsActive,
                AddressLine1 = request.AddressLine1,
                AddressLine2 = request.AddressLine2,
                StateID = request.StateID,
                rCountryID = request.rCountryID,
                PinCode = request.PinCode,
                LastModifiedBy = "",
                LastModifiedDate = DateTime.Now,
            };
            // The repository's string is passed straight back; the handler does not read it as
            // success or failure.
            var result = await _userRepository.UpdateUserDetailsAsync(userDetails, cancellationToken);
            return result;
        }
    }
}
