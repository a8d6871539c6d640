/*
 * Money transfer request for the provider.
 */
using MediatR;
using PELNODEX.Contract.Responses.DMT;

namespace PELNODEX.Contract.Requests.DMT
{
    /// <summary>
    /// MediatR request, answered with a DMTTransactionResponse; it has the fields of
    /// DMTTransactionsendotpRequest plus otp and stateresp.
    /// </summary>
    public class DMTTransactionRequest : IRequest<DMTTransactionResponse>
    {
        public string mobile { get; set; }
        public string referenceid { get; set; }
        /// <summary>
        /// pincode is an int, so a leading zero would be lost.
        /// </summary>
        public int pincode { get; set; }
        public string address { get; set; }
        /// <summary>
        /// amount is a decimal, which keeps money exact.
        /// </summary>
        public decimal amount { get; set; }
        public string txntype { get; set; }
        public string dob { get; set; }
        public string gst_state { get; set; }
        public string bene_id { get; set; }
        public string otp { get; set; }
        public string stateresp { get; set; }
        public string lat { get; set; }
        /// <summary>
        /// The @ escapes the C# keyword so the property is named long; like lat, it stays as text.
        /// </summary>
        public string @long { get; set; }
        public int tenantId { get; set; }
        public int userId { get; set; }
    }
}
