/*
 * Declares the repository contract for digital gold and silver. It covers the customer profile
 * lifecycle, buying, selling, and delivery address management. Each member pairs one typed request
 * from the DigitalGoldSilver contracts with one matching entity result and takes a cancellation
 * token. The interface sets no order between calls and holds no state shared across them.
 */
using PELNODEX.Contract.Requests.DigitalGoldSilver;
using PELNODEX.Repository.Entities;
using System.Threading;
using System.Threading.Tasks;

namespace PELNODEX.Repository.Interfaces
{
    public interface IDigitalGoldSilverRepository
    {
        /// <summary>
        /// Every member here starts with Get, including calls whose names say create, activate,
        /// update or delete. The prefix does not mark a call as read-only.
        /// </summary>
        Task<DGSCustomerGetprofileEntities> GetDGSCustomerGetprofileAsync(DGSCustomerGetprofileRequest request, CancellationToken cancellationToken);
        Task<DGSCustomerCreateEntities> GetDGSCustomerCreateAsync(DGSCustomerCreateRequest request, CancellationToken cancellationToken);
        Task<DGSCustomerBalanceGetEntities> GetDGSCustomerBalanceGetAsync(DGSCustomerBalanceGetRequest request, CancellationToken cancellationToken);
        Task<DGSCustomerActivationEntities> GetDGSCustomerActivationAsync(DGSCustomerActivationRequest request, CancellationToken cancellationToken);
        Task<DGSCustomerDeactivationEntities> GetDGSCustomerDeactivationAsync(DGSCustomerDeactivationRequest request, CancellationToken cancellationToken);
        Task<DGSCustomerUpdateProfileEntities> GetDGSCustomerUpdateProfileAsync(DGSCustomerUpdateProfileRequest request, CancellationToken cancellationToken);
        /// <summary>
        /// Buying is split into five separate calls: quotation, quote validation, OTP sending,
        /// execution and transaction status. Any link between a quote and its later execution must
        /// come through the request objects, because this contract keeps nothing between calls.
        /// </summary>
        Task<BuyGoldSilverGetQuotationEntities> GetBuyGoldSilverGetQuotationAsync(BuyGoldSilverGetQuotationRequest request, CancellationToken cancellationToken);
        Task<BuyGoldSilverValidateQuoteEntities> GetBuyGoldSilverValidateQuoteAsync(BuyGoldSilverValidateQuoteRequest request, CancellationToken cancellationToken);
        Task<BuyGoldSilverSendOTPEntities> GetBuyGoldSilverSendOTPAsync(BuyGoldSilverSendOTPRequest request, CancellationToken cancellationToken);
        Task<BuyGoldSilverBuyExecuteEntities> GetBuyGoldSilverBuyExecuteAsync(BuyGoldSilverBuyExecuteRequest request, CancellationToken cancellationToken);
        Task<BuyGoldSilverTransactionStatusEntities> GetBuyGoldSilverTransactionStatusAsync(BuyGoldSilverTransactionStatusRequest request, CancellationToken cancellationToken);
        /// <summary>
        /// Selling declares only a quotation and an execute call. There is no OTP or status member
        /// for it in this contract.
        /// </summary>
        Task<SellGoldSilverSellQuotationEntities> GetSellGoldSilverSellQuotationAsync(SellGoldSilverSellQuotationRequest request, CancellationToken cancellationToken);
        Task<SellGoldSilverSellExecuteEntities> GetSellGoldSilverSellExecuteAsync(SellGoldSilverSellExecuteRequest request, CancellationToken cancellationToken);
        /// <summary>
        /// Address management has list, add, update and delete calls, each with its own request and
        /// entity type.
        /// </summary>
        Task<GoldSilverAddressListingEntities> GetGoldSilverAddressListingAsync(GoldSilverAddressListingRequest request, CancellationToken cancellationToken);
        Task<GoldSilverAddAddressEntities> GetGoldSilverAddAddressAsync(GoldSilverAddAddressRequest request, CancellationToken cancellationToken);
        Task<GoldSilverUpdateAddressEntities> GetGoldSilverUpdateAddressAsync(GoldSilverUpdateAddressRequest request, CancellationToken cancellationToken);
        Task<GoldSilverDeleteAddressEntities> GetGoldSilverDeleteAddressAsync(GoldSilverDeleteAddressRequest request, CancellationToken cancellationToken);
    }
}
