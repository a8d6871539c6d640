/*
 * Declares the wallet repository. It covers agent registration, URL generation, fund transfer and
 * wallet load status, and refunds with OTP verification. It also handles URL generation and
 * enquiry for the Airtel and Fino CMS calls, each mapping one typed request to one entity. A
 * separate group deals with balances: user debit and credit, reading the company wallet balance,
 * and recording a company wallet transaction.
 */
using PELNODEX.Contract.Requests.Utilities;
using PELNODEX.Contract.Requests.Wallet;
using PELNODEX.Contract.Responses.Common;
using PELNODEX.Repository.Entities;
using System.Threading;
using System.Threading.Tasks;

namespace PELNODEX.Repository.Interfaces
{
    public interface IWalletRepository
    {
        Task<WalletAgentRegistrationEntities> GetAgentRegistrationAsync(AgentRegistrationRequest request, CancellationToken cancellationToken);
        Task<WalletGenerateURLEntities> GetGenerateURLAsync(GenerateURLRequest request, CancellationToken cancellationToken);
        Task<WalletFundTransferStatusEntities> GetFundTransferStatusAsync(FundTransferStatusRequest request, CancellationToken cancellationToken);
        Task<WalletLoadStatusEntities> GetWalletLoadStatusAsync(WalletLoadStatusRequest request, CancellationToken cancellationToken);
        Task<WalletRefundTransactionEntities> GetRefundTransactionAsync(RefundTransactionRequest request, CancellationToken cancellationToken);
        Task<WalletRefundVerifyOtpEntities> GetRefundVerifyOtpAsync(RefundVerifyOtpRequest request, CancellationToken cancellationToken);
        Task<AirtelCMSGenerateUrlEntities> GetAirtelCMSGenerateUrlAsync(AirtelCMSGenerateUrlRequest request, CancellationToken cancellationToken);
        Task<AirtelCMSTransactionEnquiryEntities> GetAirtelCMSTransactionEnquiryAsync(AirtelCMSTransactionEnquiryRequest request, CancellationToken cancellationToken);
        Task<FinoCMSGenerateUrlEntities> GetFinoCMSGenerateUrlAsync(FinoCMSGenerateUrlRequest request, CancellationToken cancellationToken);
        Task<FinoCMSStatusEnquiryEntities> GetFinoCMSStatusEnquiryAsync(FinoCMSStatusEnquiryRequest request, CancellationToken cancellationToken);
        /// <summary>
        /// Takes only user and tenant ids, with no amount. It returns a shared response type rather
        /// than an entity, and the result may be null.
        /// </summary>
        Task<PaysprintBalanceResponse?> DebitBalance(int userId, int tenantId, CancellationToken cancellationToken);
        /// <summary>
        /// Takes its payload as a raw string body and may return a null string.
        /// </summary>
        Task<string?> CreditBalance(int userId, int tenantId, string body, CancellationToken cancellationToken);
        Task<decimal> GetCompanyWalletBalanceAsync(CancellationToken cancellationToken);
        /// <summary>
        /// Takes both a balance and an amount difference along with the user and tenant ids. It
        /// returns no value to confirm the insert.
        /// </summary>
        Task InsertCompanyWalletTransactionAsync(decimal balance, decimal amountDifference, int userId, int tenantId, CancellationToken cancellationToken);
    }
}
