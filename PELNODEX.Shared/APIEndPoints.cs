/*
 * Relative route paths for recharge, HLR check and commission calls. They are compile-time
 * constants, so they are read through the type and no instance is needed.
 */
namespace PELNODEX.Shared
{
    public static class APIEndPoints
    {
        public const string HLRCheck = "recharge/recharge/hlrcheck";
        public const string Recharge = "recharge/recharge/dorecharge";
        public const string Commission = "commission/commission/paycommission";
        public const string CommissionSetup = "commission/commission/setup";
        public const string CommissionGet = "commission/commission/get";
        public const string CommissionGetAll = "commission/commission/getall";
        public const string CommissionDelete = "commission/commission/delete";
    }

}
