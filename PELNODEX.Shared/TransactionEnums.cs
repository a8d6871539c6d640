/*
 * Service types that select the code inside transaction ids.
 */
namespace PELNODEX.Shared
{
    public enum TransactionEnums
    {
        /// <summary>
        /// Numbering starts at 1, so the rest run from 2 to 18 and the default value 0 has no
        /// member.
        /// </summary>
        AEPS=1,
        MATM,
        AEPS_CASH_DEPOSIT,
        CMS,
        CREDIT_CARD_PAYMENT,
        BUS_BOOKING,
        MOBILE_RECHARGE,
        DTH_RECHARGE,
        INSURANCE_PAYMENT,
        CREDIT_CARD_LEAD,
        PERSONAL_LOAN_LEAD,
        SAVING_ACCOUNT_INDUSIND,
        CURRENT_ACCOUNT_INDUSIND,
        CREDIT_CARD_CREATION,
        DMT,
        MMTC_GOLD,
        MMTC_SILVER,
        SAVING_ACCOUNT_RBL
    }
}
