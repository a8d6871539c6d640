/*
 * Commission setup request for a service and role.
 */
using MediatR;

namespace PELNODEX.Contract.Requests.CommissionSetUp
{
    /// <summary>
    /// MediatR request with no reply value; MediatR's Unit stands in for an empty result.
    /// </summary>
    public class CommissionSetupRequest : IRequest<Unit>
    {
        public string ServiceCode { get; set; }
        /// <summary>
        /// Role is a bare int code.
        /// </summary>
        public int Role { get; set; }
        public string CommissionType { get; set; }
        /// <summary>
        /// CommissionType is free text and CommissionValue a decimal; this type does not tie one to
        /// the other.
        /// </summary>
        public decimal CommissionValue { get; set; }
        public bool IsActive { get; set; }
        public int UserId { get; set; }
    }
}
