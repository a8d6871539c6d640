/*
 * Declares the AEPS Bank2 calls. Most take a tenant id, a user id and a prepared request body
 * string and return the provider's answer as a typed entity; the bank list comes back as a raw
 * string, and the merchant location update takes a contract request instead of a body.
 */
using PELNODEX.Contract.Requests.AEPS;
using PELNODEX.Repository.Entities;
using System.Threading;
using System.Threading.Tasks;

namespace PELNODEX.Repository.Interfaces
{
    public interface IAEPSRepository
    {
        Task<AEPSBank2RegistrationEntities> GetAEPSBank2RegistrationAsync(int tenantId, int userId, string body, CancellationToken cancellationToken);
        Task<AEPSBank2AuthenticationEntities> GetAEPSBank2AuthenticationAsync(int tenantId, int userId, string body, CancellationToken cancellationToken);
        Task<AEPSBank2EnquiryEntities> GetAEPSBank2EnquiryAsync(int tenantId, int userId, string body, CancellationToken cancellationToken);
        Task<AEPSBank2WihdrawwithAuthencityEntities> GetAEPSBank2WihdrawwithAuthencityAsync(int tenantId, int userId, string body, CancellationToken cancellationToken);
        Task<AEPSBank2MinistatementEntities> GetAEPSBank2MinistatementAsync(int tenantId, int userId, string body, CancellationToken cancellationToken);
        /// <summary>
        /// Parameter order here is userId then tenantId, the reverse of the other methods, so
        /// positional int arguments must follow this order.
        /// </summary>
        Task<string> AEPSBank2BankList(int userId, int tenantId, CancellationToken cancellationToken);
        Task<AEPSBank2CashWithdrawstatusEntities> GetAEPSBank2CashWithdrawstatusAsync(int tenantId, int userId, string body, CancellationToken cancellationToken);
        Task<AEPSBank2MerchantLocationUpdateEntities> GetAEPSBank2MerchantLocationUpdateAsync(AEPSBank2MerchantLocationUpdateRequest aepsBank2MerchantLocationUpdateRequest, CancellationToken cancellationToken);
    }
}
