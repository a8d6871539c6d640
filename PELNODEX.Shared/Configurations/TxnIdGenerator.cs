/*
 * Builds transaction ids from the user id, a two-letter service code, local time to the minute and
 * a random four-character suffix. GenerateTxnId calls GetServiceCodeAbbreviation for the code, and
 * neither method keeps state between calls.
 */
using System;

namespace PELNODEX.Shared.Configurations
{
    public static class TxnIdGenerator
    {
        public static string GenerateTxnId(int userId, TransactionEnums serviceType)
        {
            // Uses local time, not UTC, to the minute: ten digits in the order year, month, day,
            // hour, minute. Calls within the same minute share this part.
            var timestamp = DateTime.Now.ToString("yyMMddHHmm");
            // Takes the first four hex digits of a new GUID, uppercased, giving 65536 possible
            // values. Only this suffix separates ids made for one user and service within one
            // minute.
            var randomSuffix = Guid.NewGuid().ToString("N").Substring(0, 4).ToUpper();
            var serviceAbbreviation = GetServiceCodeAbbreviation(serviceType);
            // For user 42 and MOBILE_RECHARGE this gives "T42MR", then ten time digits, then the
            // suffix. The length grows with the digit count of userId.
            return $"T{userId}{serviceAbbreviation}{timestamp}{randomSuffix}";
        }


        private static string GetServiceCodeAbbreviation(TransactionEnums serviceType)
        {
            // Any value without a case, including 0 or another integer cast to the enum, falls
            // through to "OT".
            return serviceType switch
            {
                TransactionEnums.AEPS => "AP",                    // AEPS
                TransactionEnums.MATM => "MT",                    // MATM
                TransactionEnums.AEPS_CASH_DEPOSIT => "CD",       // cash-deposit
                TransactionEnums.CMS => "CM",                    // cms
                TransactionEnums.CREDIT_CARD_PAYMENT => "CP",     // cc-payment (short for Credit Card Payment)
                TransactionEnums.BUS_BOOKING => "BS",            // bus_booking
                TransactionEnums.MOBILE_RECHARGE => "MR",        // mobile_recharge
                TransactionEnums.DTH_RECHARGE => "DT",           // dth_recharge
                TransactionEnums.INSURANCE_PAYMENT => "IP",      // insurance_payment
                TransactionEnums.CREDIT_CARD_LEAD => "CL",       // credit_card_lead
                TransactionEnums.PERSONAL_LOAN_LEAD => "PL",     // personal_loan_lead
                TransactionEnums.SAVING_ACCOUNT_INDUSIND => "SI", // saving_account_indusind
                TransactionEnums.CURRENT_ACCOUNT_INDUSIND => "CI",// current_account_indusind
                TransactionEnums.CREDIT_CARD_CREATION => "CC",   // credit_card_creation
                TransactionEnums.DMT => "DM",                    // dmt
                TransactionEnums.MMTC_GOLD => "GD",              // mmtc_gold
                TransactionEnums.MMTC_SILVER => "SV",            // mmtc_silver
                TransactionEnums.SAVING_ACCOUNT_RBL => "SR",     // saving_account_rbl
                _ => "OT"        // Default for unknown service types
            };
        }
    }
}
