/*
 * Commission lookup by service code and role.
 */
using PELNODEX.Contract.Responses.Commission;
using MediatR;

namespace PELNODEX.Contract.Requests.CommissionSetUp
{
    public class getCommissionRequest : IRequest<CommissionResponse>
    {
        public string ServiceCode { get; set; }
        public int Role { get; set; }
    }
}
