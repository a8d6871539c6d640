/*
 * Address in a returned gold/silver address addition.
 */
namespace PELNODEX.Contract.Responses.DigitalGoldSilver
{
    /// <summary>
    /// Has the same twelve fields as BillAddressResponse, DelAddressResponse and
    /// UpdateAddressResponse. These classes are separate, so a field added to one is not added to
    /// the others.
    /// </summary>
    public class AddAddressResponse
    {
        public string id { get; set; }
        public string customer_id { get; set; }
        public string mobile { get; set; }
        public string name { get; set; }
        public string type { get; set; }
        public string line1 { get; set; }
        public string line2 { get; set; }
        public string state { get; set; }
        public string statecode { get; set; }
        public string city { get; set; }
        /// <summary>
        /// Held as text, so leading zeros are kept.
        /// </summary>
        public string zip { get; set; }
        public string country { get; set; }
    }
}
