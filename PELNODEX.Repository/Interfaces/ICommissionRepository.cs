/*
 * Declares commission setup storage, lookup of a commission by service code and role id, and
 * paying a commission on a user's transaction amount.
 */
using PELNODEX.Contract.Requests.CommissionSetUp;
using PELNODEX.Contract.Responses.Commission;

namespace PELNODEX.Repository.Interfaces
{
    public interface ICommissionRepository
    {
        Task AddOrUpdateCommissionAsync(CommissionSetupRequest request);
        Task<CommissionResponse> GetCommissionAsync(string serviceCode, int roleId);
        Task PayCommissionAsync(string serviceCode, int userId, string txnId, decimal amount, string createdBy);
    }
}
