/*
 * Route paths for payment, account-opening and lead calls. All of them are constants except
 * HLRCheck.
 */
namespace PELNODEX.Shared.Configurations
{
    public class APIEndpoints
    {
        /// <summary>
        /// Unlike the constants below, this is a settable instance property, so it is read through
        /// an instance and is null until set.
        /// </summary>
        public string HLRCheck { get; set; }
        public const string Recharge = "recharge/recharge/dorecharge";
        public const string CCPaymentPayBill = "cc-payment/ccpayment/paybill";
        public const string InsurancePayBill = "bill-payment/bill/paylicbill";
        public const string IndusIndAcc= "indusind/utm/initiate";
        public const string RBLAcc = "rbl/Utm/initiate";
        public const string CCLead = "lead/generation/credit_card";
        public const string PLLead = "lead/generation/personal_loan";
        public const string CCUTM = "lead/creditcard/get_utm";
    }

}
