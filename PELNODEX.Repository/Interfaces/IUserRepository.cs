 /*
  * Declares the user repository. It looks up a login by email, password and tenant, and returns
  * user details by id in several shapes. It updates profiles and adds user info, and reads
  * per-user outlets, services, wallet and transaction history. It also serves reference lists of
  * states, districts, distributors and a tenant's users.
  */
 using PELNODEX.Contract.Requests.User;
using PELNODEX.Repository.Entities;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace PELNODEX.Repository.Interfaces
{
    public interface IUserRepository
    {
        Task<UserDetailEntity> GetUserDetailsAsync(string useremailId, string password, int tenantId, CancellationToken cancellationToken);
        Task<UserDTOEntity> GetUserByIdAsync(int userId, CancellationToken cancellationToken);
        /// <summary>
        /// Takes the same credentials as GetUserDetailsAsync, but without a tenant id or a
        /// cancellation token.
        /// </summary>
        Task<string> GetUserStatus(string useremailId, string password);
        Task<string> UpdateUserDetailsAsync(UpdateUserDetailEntity updateUserDetailEntity, CancellationToken cancellationToken);
        Task<List<UserOutletEntity>> GetUserOutletsAsync(int TenantId, int UserId, CancellationToken cancellationToken);
        Task<List<ServiceListEntity>> GetServiceListAsync(int TenantId, int UserId, CancellationToken cancellationToken);
        Task<UserDetailsByIdEntity> GetUserDetailsByIdAsync(int UserId, CancellationToken cancellationToken);
        Task<UserWalletDetailsEntity> GetUserWalletDetailsAsync(int TenantId, int UserId, CancellationToken cancellationToken);
        Task<UserProfileEntities> GetUserProfileAsync(int TenantId,int UserId, CancellationToken cancellationToken);
        /// <summary>
        /// The result type is nullable, so callers must handle a null result before using it.
        /// </summary>
        Task<AddUserInfoEntity?> AddUserInfoAsync(AddUserInfoRequest addUserInfoRequest,CancellationToken cancellationToken);
        Task<IEnumerable<UserTransactionDetailsEntity>> GetUserTransactionDetailsAsync(int TenantId, int UserId, CancellationToken cancellationToken);
        /// <summary>
        /// Districts are filtered by state id. States and distributors take no filter at all.
        /// </summary>
        Task<List<DistrictEntities>> GetDistrictAsync(int stateId,CancellationToken cancellationToken);
        Task<List<StateEntities>> GetStatesAsync(CancellationToken cancellationToken);
        Task<List<DistributorEntities>> GetDistributorAsync(CancellationToken cancellationToken);
        /// <summary>
        /// Returns plain strings for a tenant and user pair, while GetServiceListAsync returns
        /// entities for the same pair.
        /// </summary>
        Task<List<string>> GetUserServicesAsync(int tenantId, int userId, CancellationToken cancellationToken);
        Task<List<UserListEntities>> GetUserListAsync(int TenantId, CancellationToken cancellationToken);
        /// <summary>
        /// Keyed by user id alone, with no tenant id.
        /// </summary>
        Task<List<GetUserServiceCountsEntities>> GetUserServiceCountsAsync(int userId, CancellationToken cancellationToken);
    }
}
