/*
 * Beneficiary data in a returned beneficiary registration.
 */
namespace PELNODEX.Contract.Responses.DMT
{
    /// <summary>
    /// Beneficiary details returned after registration.
    /// </summary>
    public class RegisterBeneficiaryResponse
    {
        public string mobile { get; set; }
        public string benename { get; set; }
        /// <summary>
        /// Numeric, unlike the string identifiers beside it.
        /// </summary>
        public int bankid { get; set; }
        public string accno { get; set; }
        public string ifsccode { get; set; }
        /// <summary>
        /// Spelled bene_id here, while DatumResponse spells its beneficiary id beneid.
        /// </summary>
        public string bene_id { get; set; }
    }
}
