/*
 * Remitter registration request for the provider.
 */
using MediatR;
using PELNODEX.Contract.Responses.DMT;

namespace PELNODEX.Contract.Requests.DMT
{
    /// <summary>
    /// MediatR request, answered with a DMTRegisterRemitterResponse.
    /// </summary>
    public class DMTRegisterRemitterRequest : IRequest<DMTRegisterRemitterResponse>
    {
        public string mobile { get; set; }
        public string otp { get; set; }
        public string stateresp { get; set; }
        /// <summary>
        /// data is one opaque string payload.
        /// </summary>
        public string data { get; set; }
        public string accessmode { get; set; }
        /// <summary>
        /// is_iris is an int flag that defaults to 0.
        /// </summary>
        public int is_iris { get; set; }
        public int tenantId { get; set; }
        public int userId { get; set; }
    }
}
