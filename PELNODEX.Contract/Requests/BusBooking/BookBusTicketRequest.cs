/*
 * Bus ticket booking request from the caller.
 */
using MediatR;

namespace PELNODEX.Contract.Requests.BusBooking
{
    /// <summary>
    /// MediatR request whose handler returns a plain string.
    /// </summary>
    public class BookBusTicketRequest : IRequest<string>
    {
        public int UserId { get; set; }
        public int TenantId { get; set; }
        /// <summary>
        /// refid is a long, wider than the int ids above.
        /// </summary>
        public long refid { get; set; }
        /// <summary>
        /// amount and base_fare are decimal, so fare values avoid binary floating-point rounding.
        /// </summary>
        public decimal amount { get; set; }
        public decimal base_fare { get; set; }
        /// <summary>
        /// blockKey is free text; this type does not check it.
        /// </summary>
        public string blockKey { get; set; }
        public string passenger_phone { get; set; }
        public string passenger_email { get; set; }
    }
}
