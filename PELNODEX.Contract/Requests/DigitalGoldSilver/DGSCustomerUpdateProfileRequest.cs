/*
 * Gold/silver profile update request for the provider.
 */
using MediatR;
using PELNODEX.Contract.Responses.DigitalGoldSilver;

namespace PELNODEX.Contract.Requests.DigitalGoldSilver
{
    /// <summary>
    /// Profile update sent through MediatR for a DGSCustomerUpdateProfileResponse; it flattens two
    /// addresses into parallel billing_ and delivery_ field groups with matching suffixes.
    /// </summary>
    public class DGSCustomerUpdateProfileRequest : IRequest<DGSCustomerUpdateProfileResponse>
    {
        public string customer_id { get; set; }
        public string mobile { get; set; }
        public string name { get; set; }
        public string email { get; set; }
        public string pan_number { get; set; }
        /// <summary>
        /// The billing_ and delivery_ groups each carry an address id next to the full address
        /// fields, so code that maps them must keep the two prefixes apart.
        /// </summary>
        public string billing_address_id { get; set; }
        public string billing_address_line1 { get; set; }
        public string billing_address_line2 { get; set; }
        public string billing_city { get; set; }
        public string billing_state { get; set; }
        public string billing_statecode { get; set; }
        public string billing_zip { get; set; }
        public string billing_country { get; set; }
        public string billing_mobile { get; set; }
        public string delivery_address_id { get; set; }
        public string delivery_address_line1 { get; set; }
        public string delivery_address_line2 { get; set; }
        public string delivery_city { get; set; }
        public string delivery_state { get; set; }
        public string delivery_statecode { get; set; }
        public string delivery_zip { get; set; }
        public string delivery_country { get; set; }
        public string delivery_mobile { get; set; }
        /// <summary>
        /// tenantId and userId are ints, so an unset value arrives as 0 rather than null; every
        /// string field here stays null when omitted.
        /// </summary>
        public int tenantId { get; set; }
        public int userId { get; set; }
    }
}
