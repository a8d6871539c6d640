/*
 * Reads and writes user-related data through Dapper, mostly by calling stored procedures and
 * mapping the returned rows onto entity types. Four procedure names come from the StoredProcedures
 * configuration section at construction. The other procedure names are fixed strings inside the
 * calls. Connections come either from the base class's CreateConnection or straight from the
 * injected IDatabaseConnection. No state besides those names and the connection source is shared
 * between calls. GetUserStatus is the one method that chains work: it runs an email count query,
 * then calls GetUserDetailsAsync.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Dapper;
using Microsoft.Extensions.Configuration;
using PELNODEX.Repository.Interfaces;
using PELNODEX.Repository.Entities;
using PELNODEX.Contract.Requests.User;

namespace PELNODEX.Repository.Repositories
{
    public class UserRepository : BaseRepository, Interfaces.IUserRepository
    {
        /// <summary>
        /// Kept alongside the base-class copy so that methods can open connections directly through
        /// the injected IDatabaseConnection instead of CreateConnection.
        /// </summary>
        private readonly IDatabaseConnection _dbConnection;
        /// <summary>
        /// Filled by configuration key lookup in the constructor. A missing key leaves the name
        /// null, and nothing here checks that before the matching method runs.
        /// </summary>
        private readonly string _getUserDetailSP;
        private readonly string _getUserOutletSP;
        private readonly string _updateUserDetailSP;
        private readonly string _getUserService;

        public UserRepository(
                          IConfiguration configuration,
                          IDatabaseConnection databaseConnection)
            : base(databaseConnection)
        {
            _dbConnection = databaseConnection;
            _getUserDetailSP = configuration["StoredProcedures:GetUserDetail"];
            _getUserOutletSP = configuration["StoredProcedures:GetUserOutlet"];
            _updateUserDetailSP = configuration["StoredProcedures:UpdateUserDetail"];
            _getUserService = configuration["StoredProcedures:GetUserService"];
        }

        /// <summary>
        /// Returns the first row of the detail procedure, or null when it yields none. Only the
        /// email and password are sent as parameters, and GetUserStatus reads a null result as a
        /// wrong password.
        /// </summary>
        public async Task<UserDetailEntity> GetUserDetailsAsync(string useremailId, string password, int tenantId, CancellationToken cancellationToken)
        {
            using var connection = CreateConnection();
            return await connection.QueryFirstOrDefaultAsync<UserDetailEntity>(
                _getUserDetailSP,
                new { UseremailID = useremailId, Password = password },
                commandType: CommandType.StoredProcedure
            );
        }

        /// <summary>
        /// Buffers every row the outlet procedure returns into a list. An empty result gives an
        /// empty list, not null.
        /// </summary>
        public async Task<List<UserOutletEntity>> GetUserOutletsAsync(int tenantId, int userId, CancellationToken cancellationToken)
        {
            using var connection = CreateConnection();
            return (await connection.QueryAsync<UserOutletEntity>(
                _getUserOutletSP,
                new { tenantId = tenantId, userId = userId },
                commandType: CommandType.StoredProcedure
            )).ToList();
        }

        /// <summary>
        /// Same pattern as GetUserOutletsAsync, but the procedure name is fixed here rather than
        /// read from configuration.
        /// </summary>
        public async Task<List<ServiceListEntity>> GetServiceListAsync(int tenantId, int userId, CancellationToken cancellationToken)
        {
            using var connection = CreateConnection();
            return (await connection.QueryAsync<ServiceListEntity>(
                "sp_GetServiceList",
                new { tenantId = tenantId, userId = userId },
                commandType: CommandType.StoredProcedure
            )).ToList();
        }


        /// <summary>
        /// QueryFirstAsync throws InvalidOperationException when the procedure returns no row.
        /// GetUserByIdAsync calls the same procedure through QueryFirstOrDefaultAsync and yields
        /// null instead.
        /// </summary>
        public async Task<UserDetailsByIdEntity> GetUserDetailsByIdAsync(int userId, CancellationToken cancellationToken)
        {
            var connection = _dbConnection.CreateConnection();

            return await connection.QueryFirstAsync<UserDetailsByIdEntity>("sp_GetUserDetailsByID", new
            {
                userId = userId
            }, commandType: CommandType.StoredProcedure);
        }

        /// <summary>
        /// Also throws when no row comes back. Any rows after the first are ignored.
        /// </summary>
        public async Task<UserWalletDetailsEntity> GetUserWalletDetailsAsync(int tenantId, int userId, CancellationToken cancellationToken)
        {
            var connection = _dbConnection.CreateConnection();

            return await connection.QueryFirstAsync<UserWalletDetailsEntity>("sp_Get_UserWalletDetail", new
            {
                tenantId = tenantId,
                userId = userId
            }, commandType: CommandType.StoredProcedure);
        }


        /// <summary>
        /// Sends tenant and user ids and maps only the first returned row. It throws if there is
        /// none.
        /// </summary>
        public async Task<UserProfileEntities> GetUserProfileAsync(int tenantId, int userId, CancellationToken cancellationToken)
        {
            var connection = _dbConnection.CreateConnection();

            return await connection.QueryFirstAsync<UserProfileEntities>("SP_GetUserProfileInfo", new
            {
                tenantId = tenantId,
                userId = userId
            }, commandType: CommandType.StoredProcedure);
        }

        /// <summary>
        /// Returns Dapper's sequence directly instead of a list. With Dapper's default buffering,
        /// the rows have already been read by the time the task completes.
        /// </summary>
        public async Task<IEnumerable<UserTransactionDetailsEntity>> GetUserTransactionDetailsAsync(int tenantId, int userId, CancellationToken cancellationToken)
        {
            var connection = _dbConnection.CreateConnection();

            return await connection.QueryAsync<UserTransactionDetailsEntity>("SP_GetUserTransactionDetails", new
            {
                tenantId = tenantId,
                userId = userId
            }, commandType: CommandType.StoredProcedure);
        }


        /// <summary>
        /// Maps the same procedure as GetUserDetailsByIdAsync onto a different entity type. The
        /// using declaration disposes the connection when the method returns.
        /// </summary>
        public async Task<UserDTOEntity> GetUserByIdAsync(int UserId, CancellationToken cancellationToken)
        {
            using var connection = _dbConnection.CreateConnection();
            return await connection.QueryFirstOrDefaultAsync<UserDTOEntity>("sp_GetUserDetailsByID", new { userId = UserId }, commandType: CommandType.StoredProcedure);
        }

        /// <summary>
        /// Yields one of three fixed strings for the caller to compare against. For example, an
        /// email with one matching row whose detail lookup returns null gives "Invalid Password".
        /// An email with zero rows gives "Invalid User" without running the detail procedure.
        /// </summary>
        public async Task<string> GetUserStatus(string useremailId, string password)
        {
            using var connection = CreateConnection();
            // Plain SQL rather than a procedure. The anonymous member name useremailId binds to
            // @useremailId in the text.
            if (await connection.ExecuteScalarAsync<int>("SELECT COUNT(1) FROM Dev.Users WHERE Email = @useremailId", new { useremailId }) > 0)
            {
                // Passes tenant 0 and CancellationToken.None because this method receives neither.
                // The tenant value is not sent to the database by GetUserDetailsAsync.
                if (await GetUserDetailsAsync(useremailId, password, 0, CancellationToken.None) != null)
                {
                    return "User Logged";
                }
                else
                {
                    return "Invalid Password";
                }
            }

            return "Invalid User";
        }


        /// <summary>
        /// Sends fourteen input values plus one output parameter, then returns whatever text the
        /// procedure writes into Message.
        /// </summary>
        public async Task<string> UpdateUserDetailsAsync(UpdateUserDetailEntity userDetailEntity,
         CancellationToken cancellationToken)
        {

            using (var connection = CreateConnection())
            {
                var parameters = new DynamicParameters();
                parameters.Add("UserID", userDetailEntity.UserID);
                parameters.Add("Email", userDetailEntity.Email);
                parameters.Add("FirstName", userDetailEntity.FirstName);
                parameters.Add("LastName", userDetailEntity.LastName);
                parameters.Add("PhoneNumber", userDetailEntity.PhoneNumber);
                parameters.Add("CityID", userDetailEntity.CityID);
                parameters.Add("IsActive", userDetailEntity.IsActive);
                parameters.Add("AddressLine1", userDetailEntity.AddressLine1);
                parameters.Add("AddressLine2", userDetailEntity.AddressLine2);
                parameters.Add("StateID", userDetailEntity.StateID);
                // The parameter name keeps the r prefix exactly as the entity property has it. It
                // has to match the procedure's own parameter name for the value to bind.
                parameters.Add("rCountryID", userDetailEntity.rCountryID);
                parameters.Add("PinCode", userDetailEntity.PinCode);
                parameters.Add("LastModifiedBy", userDetailEntity.LastModifiedBy);
                parameters.Add("LastModifiedDate", userDetailEntity.LastModifiedDate);
                // Declared as a string output sized to 200 characters, so the procedure can report
                // its result text.
                parameters.Add("Message", dbType: DbType.String, size: 200, direction: ParameterDirection.Output);

                await connection.ExecuteAsync(_updateUserDetailSP, parameters, commandType: CommandType.StoredProcedure);

                // Read only after ExecuteAsync has finished, because Dapper copies output values
                // back into the parameter bag once the command has run.
                return parameters.Get<string>("Message");
            }
        }


        /// <summary>
        /// Runs the add-or-update procedure with the synchronous QueryFirstOrDefault, so the
        /// database call finishes before the task is returned. It yields null if the procedure
        /// returns no row.
        /// </summary>
        public async Task<AddUserInfoEntity> AddUserInfoAsync(AddUserInfoRequest addUserInfoRequest, CancellationToken cancellationToken)
        {
            using (var connection = CreateConnection())
            {
                var parameters = new DynamicParameters();
                // The request's UserKey feeds the UserID parameter. Further down, its Password
                // property feeds PasswordHash, passed exactly as received.
                parameters.Add("UserID", addUserInfoRequest.UserKey);
                parameters.Add("TenantID", addUserInfoRequest.TenantID);
                parameters.Add("FirstName", addUserInfoRequest.FirstName);
                parameters.Add("LastName", addUserInfoRequest.LastName);
                parameters.Add("FatherName", addUserInfoRequest.FatherName);
                parameters.Add("Gender", addUserInfoRequest.Gender);
                parameters.Add("DateOfBirth", addUserInfoRequest.DateOfBirth);
                parameters.Add("Email", addUserInfoRequest.Email);
                parameters.Add("PhoneNumber", addUserInfoRequest.PhoneNumber);
                parameters.Add("CityID", addUserInfoRequest.CityID);
                parameters.Add("AddressLine1", addUserInfoRequest.AddressLine1);
                parameters.Add("AddressLine2", addUserInfoRequest.AddressLine2);
                parameters.Add("StateID", addUserInfoRequest.StateID);
                parameters.Add("CountryID", addUserInfoRequest.CountryID);
                parameters.Add("PinCode", addUserInfoRequest.PinCode);
                parameters.Add("Username", addUserInfoRequest.Username);
                parameters.Add("PasswordHash", addUserInfoRequest.Password);
                parameters.Add("RoleID", addUserInfoRequest.RoleID);
                parameters.Add("CreatedBy", addUserInfoRequest.CreatedBy);

                // Identity document and outlet values go in the same parameter set, so one
                // procedure run receives user, ID and outlet data together.
                parameters.Add("IDType", addUserInfoRequest.IDType);
                parameters.Add("IDNumber", addUserInfoRequest.IDNumber);
                parameters.Add("PhotoOfID", addUserInfoRequest.PhotoOfID);

                parameters.Add("ParentUserID", addUserInfoRequest.ParentUserID);
                parameters.Add("OutletName", addUserInfoRequest.OutletName);
                parameters.Add("OutletAddress", addUserInfoRequest.OutletAddress);
                parameters.Add("OutletPincode", addUserInfoRequest.OutletPincode);

                return connection.QueryFirstOrDefault<AddUserInfoEntity>("Dev.sp_AddOrUpdateUser", parameters, commandType: CommandType.StoredProcedure);
            }
        }

        /// <summary>
        /// The state id is sent under the procedure's parameter name SProw_id, and the results are
        /// buffered into a list.
        /// </summary>
        public async Task<List<DistrictEntities>> GetDistrictAsync(int stateId, CancellationToken cancellationToken)
        {
            var connection = _dbConnection.CreateConnection();

            return (await connection.QueryAsync<DistrictEntities>("[Dev].[SP_GetDistricts]", new { SProw_id = stateId }, commandType: CommandType.StoredProcedure)).ToList();
        }

        /// <summary>
        /// Takes no parameters and buffers every returned state row into a list.
        /// </summary>
        public async Task<List<StateEntities>> GetStatesAsync(CancellationToken cancellationToken)
        {
            using var connection = _dbConnection.CreateConnection();
            return (await connection.QueryAsync<StateEntities>("[Dev].[SP_GetState]", commandType: CommandType.StoredProcedure)).ToList();
        }

        /// <summary>
        /// Takes no parameters. The connection is disposed by the using declaration once the list
        /// is built.
        /// </summary>
        public async Task<List<DistributorEntities>> GetDistributorAsync(CancellationToken cancellationToken)
        {
            using var connection = _dbConnection.CreateConnection();
            return (await connection.QueryAsync<DistributorEntities>("[Dev].[sp_GetDistributors]", commandType: CommandType.StoredProcedure)).ToList();
        }

        /// <summary>
        /// Dapper maps the first column of each row to a string, so any other columns the procedure
        /// returns are not kept.
        /// </summary>
        public async Task<List<string>> GetUserServicesAsync(int userId, int tenantId, CancellationToken cancellationToken)
        {
            using var connection = _dbConnection.CreateConnection();
            return (await connection.QueryAsync<string>(_getUserService, new { UserID = userId, TenantID = tenantId },
                commandType: CommandType.StoredProcedure)).ToList();
        }


        public async Task<List<UserListEntities>> GetUserListAsync(int tenantId, CancellationToken cancellationToken)
        {
            var parameters = new DynamicParameters();
            parameters.Add("TenantID", tenantId);

            // The braces after the using declaration only form a block. The connection is disposed
            // when the method returns, not at the closing brace.
            using var connection = _dbConnection.CreateConnection();
            {
                return (await connection.QueryAsync<UserListEntities>(
                    "[Dev].[SP_GetUserList]",
                    parameters,
                    commandType: CommandType.StoredProcedure
                )).ToList();
            }
        }


        /// <summary>
        /// Same shape as GetUserListAsync, but keyed by user id instead of tenant id.
        /// </summary>
        public async Task<List<GetUserServiceCountsEntities>> GetUserServiceCountsAsync(int userId, CancellationToken cancellationToken)
        {
            var parameters = new DynamicParameters();
            parameters.Add("UserId", userId);

            using var connection = _dbConnection.CreateConnection();
            {
                return (await connection.QueryAsync<GetUserServiceCountsEntities>(
                    "[Dev].[sp_GetUserServiceCounts]",
                    parameters,
                    commandType: CommandType.StoredProcedure
                )).ToList();
            }
        }
    }
}
