/*
 * AEPS merchant location update request for the provider.
 */
using MediatR;
using PELNODEX.Contract.Responses.AEPS;

namespace PELNODEX.Contract.Requests.AEPS
{
    /// <summary>
    /// MediatR request, answered with an AEPSBank2MerchantLocationUpdateResponse; every property is
    /// public and settable, so a binder can fill it.
    /// </summary>
    public class AEPSBank2MerchantLocationUpdateRequest : IRequest<AEPSBank2MerchantLocationUpdateResponse>
    {
        public string merchantcode { get; set; }
        public string mobile { get; set; }
        /// <summary>
        /// lat and longitude are strings, so no numeric range is checked at this level.
        /// </summary>
        public string lat { get; set; }
        public string longitude { get; set; }
        /// <summary>
        /// pipe and accessmode are free text; this type does not limit their values.
        /// </summary>
        public string pipe { get; set; }
        public string accessmode { get; set; }
        public int tenantId { get; set; }
        public int userId { get; set; }
    }
}
