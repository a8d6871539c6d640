/*
 * Penny drop name verification request for the provider.
 */
using MediatR;
using PELNODEX.Contract.Responses.DMT;

namespace PELNODEX.Contract.Requests.DMT
{
    /// <summary>
    /// MediatR request, answered with a DMTPennyDropResponse.
    /// </summary>
    public class DMTPennyDropRequest : IRequest<DMTPennyDropResponse>
    {
        public string mobile { get; set; }
        public string accno { get; set; }
        /// <summary>
        /// bankid is an int code.
        /// </summary>
        public int bankid { get; set; }
        public string benename { get; set; }
        public string referenceid { get; set; }
        /// <summary>
        /// pincode is an int, so a pincode written with a leading zero would lose it.
        /// </summary>
        public int pincode { get; set; }
        public string address { get; set; }
        /// <summary>
        /// dob is a plain string; no date format is checked.
        /// </summary>
        public string dob { get; set; }
        public string gst_state { get; set; }
        /// <summary>
        /// bene_id and referenceid are strings, unlike the int bankid.
        /// </summary>
        public string bene_id { get; set; }
        public int tenantId { get; set; }
        public int userId { get; set; }
    }
}
