/*
 * Declares the DMT operations a repository offers: thirteen asynchronous calls. Each call takes
 * one request type from PELNODEX.Contract.Requests.DMT plus a CancellationToken. Each gives back a
 * Task of the matching entity type from PELNODEX.Repository.Entities. Every result type is marked
 * nullable, so a caller must handle null as well as a filled entity. The interface holds no state
 * and fixes no order of calls; any sequencing or shared data belongs to the implementation.
 */
using PELNODEX.Contract.Requests.DMT;
using PELNODEX.Repository.Entities;

namespace PELNODEX.Repository.Interfaces
{
    public interface IDMTRepository
    {
        /// <summary>
        /// No two methods share a request or entity type, so changing one operation's contract
        /// touches only that method's pair of types.
        /// </summary>
        Task<DMTQueryRemitterEntities?> GetDMTQueryRemitterAsync(DMTQueryRemitterRequest dmtQueryRemitterRequest, CancellationToken cancellationToken);
        Task<DMTRemitterAadharVerifyEntities?> GetDMTRemitterAadharVerifyAsync(DMTRemitterAadharVerifyRequest dmtRemitterAadharVerifyRequest, CancellationToken cancellationToken);
        Task<DMTRegisterRemitterEntities?> GetDMTRegisterRemitterAsync(DMTRegisterRemitterRequest dmtRegisterRemitterRequest, CancellationToken cancellationToken);
        Task<DMTRegisterBeneficiaryEntities?> GetDMTRegisterBeneficiaryAsync(DMTRegisterBeneficiaryRequest dmtRegisterBeneficiaryRequest, CancellationToken cancellationToken);
        Task<DMTDeleteBeneficiaryEntities?> GetDMTDeleteBeneficiaryAsync(DMTDeleteBeneficiaryRequest dmtDeleteBeneficiaryRequest, CancellationToken cancellationToken);
        Task<DMTFetchBeneficiaryEntities?> GetDMTFetchBeneficiaryAsync(DMTFetchBeneficiaryRequest dmtFetchBeneficiaryRequest, CancellationToken cancellationToken);
        Task<DMTFetchBeneficiarybybeneidEntities?> GetDMTFetchBeneficiarybybeneidAsync(DMTFetchBeneficiarybybeneidRequest dmtFetchBeneficiarybybeneidRequest, CancellationToken cancellationToken);
        Task<DMTPennyDropEntities?> GetDMTPennyDropAsync(DMTPennyDropRequest dmtPennyDropRequest, CancellationToken cancellationToken);
        Task<DMTTransactionsendotpEntities?> GetDMTTransactionsendotpAsync(DMTTransactionsendotpRequest dmtTransactionsendotpRequest, CancellationToken cancellationToken);
        Task<DMTTransactionEntities?> GetDMTTransactionAsync(DMTTransactionRequest dmtTransactionRequest, CancellationToken cancellationToken);
        Task<DMTTransactionStatusEntities?> GetDMTTransactionStatusAsync(DMTTransactionStatusRequest dmtTransactionStatusRequest, CancellationToken cancellationToken);
        Task<DMTRefundOTPEntities?> GetDMTRefundOTPAsync(DMTRefundOTPRequest dmtRefundOTPRequest, CancellationToken cancellationToken);
        Task<DMTClaimRefundEntities?> GetDMTClaimRefundAsync(DMTClaimRefundRequest dmtClaimRefundRequest, CancellationToken cancellationToken);
    }
}
