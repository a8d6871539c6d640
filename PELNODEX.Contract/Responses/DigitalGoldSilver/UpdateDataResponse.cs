/*
 * The customer in a returned gold/silver profile update.
 */
namespace PELNODEX.Contract.Responses.DigitalGoldSilver
{
    /// <summary>
    /// Mirrors DataResponse but types its addresses as BillingAddrResponse and
    /// DeliveryAddrResponse, so the two profile classes cannot be assigned to each other's address
    /// properties.
    /// </summary>
    public class UpdateDataResponse
    {
        public string customer_id { get; set; }
        public string mobile { get; set; }
        public string name { get; set; }
        public string email { get; set; }
        public string pan_number { get; set; }
        public BillingAddrResponse billing_address { get; set; }
        public DeliveryAddrResponse delivery_address { get; set; }
    }
}
