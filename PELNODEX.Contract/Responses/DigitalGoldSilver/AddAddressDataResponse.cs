/*
 * Addresses in a returned gold/silver address listing.
 */
using System.Collections.Generic;

namespace PELNODEX.Contract.Responses.DigitalGoldSilver
{
    public class AddAddressDataResponse
    {
        public string customer_id { get; set; }
        /// <summary>
        /// Both lists stay null, not empty, unless the deserialized data sets them, so check them
        /// before iterating.
        /// </summary>
        public List<BillAddressResponse> billing_address { get; set; }
        public List<DelAddressResponse> delivery_address { get; set; }
    }
}
