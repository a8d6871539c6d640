/*
 * The customer in a returned gold/silver profile answer.
 */
namespace PELNODEX.Contract.Responses.DigitalGoldSilver
{
    /// <summary>
    /// Holds one billing address and one delivery address as objects, whereas
    /// AddAddressDataResponse holds lists of them.
    /// </summary>
    public class DataResponse
    {
        public string customer_id { get; set; }
        public string mobile { get; set; }
        public string name { get; set; }
        public string email { get; set; }
        public string pan_number { get; set; }
        /// <summary>
        /// Null when the answer carries no billing address.
        /// </summary>
        public BillingAddressResponse billing_address { get; set; }
        public DeliveryAddressResponse delivery_address { get; set; }
    }
}
