/*
 * Gold/silver address update request for the provider.
 */
using MediatR;
using PELNODEX.Contract.Responses.DigitalGoldSilver;

namespace PELNODEX.Contract.Requests.DigitalGoldSilver
{
    /// <summary>
    /// Has the same fields as GoldSilverAddAddressRequest plus an id for the address to change;
    /// MediatR routes it to the handler returning GoldSilverUpdateAddressResponse.
    /// </summary>
    public class GoldSilverUpdateAddressRequest : IRequest<GoldSilverUpdateAddressResponse>
    {
        /// <summary>
        /// id is the only field that sets this apart from an add request; left unset it stays null.
        /// </summary>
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
        public string zip { get; set; }
        public string country { get; set; }
        public int tenantId { get; set; }
        public int userId { get; set; }
    }
}
