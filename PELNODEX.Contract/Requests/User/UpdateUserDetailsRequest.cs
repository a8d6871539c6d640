/*
 * User details update request.
 */
using MediatR;

namespace PELNODEX.Contract.Requests.User
{
    /// <summary>
    /// Its handler's result through MediatR is a plain string, not a typed response object.
    /// </summary>
    public class UpdateUserDetailsRequest : IRequest<string>
    {
        public int UserID { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Email { get; set; }
        public string PhoneNumber { get; set; }
        public int CityID { get; set; }
        /// <summary>
        /// IsActive is a bool, so omitting it sends false; the int ids likewise read 0 when unset,
        /// and the strings stay null.
        /// </summary>
        public bool IsActive { get; set; }
        public string AddressLine1 { get; set; }
        public string AddressLine2 { get; set; }
        public int StateID { get; set; }
        public int rCountryID { get; set; }
        public string PinCode { get; set; }
    }
}
