/*
 * Add-user request with ID and outlet details.
 */
using PELNODEX.Contract.Responses.User;
using MediatR;

namespace PELNODEX.Contract.Requests.User
{
    /// <summary>
    /// User creation dispatched by MediatR for an AddUserInfoResponse; it bundles personal details,
    /// login credentials, an ID document and outlet details in one flat object.
    /// </summary>
    public class AddUserInfoRequest : IRequest<AddUserInfoResponse>
    {
        /// <summary>
        /// UserKey and TenantID are ints with no default assigned, so they read 0 when unset.
        /// </summary>
        public int UserKey { get; set; }
        public int TenantID { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string FatherName { get; set; }
        public string Gender { get; set; }
        /// <summary>
        /// DateOfBirth and ParentUserID are nullable and can be omitted; CityID, StateID, CountryID
        /// and RoleID are plain ints and read as 0 when unset.
        /// </summary>
        public DateTime? DateOfBirth { get; set; }
        public string Email { get; set; }
        public string PhoneNumber { get; set; }
        public int CityID { get; set; }
        public string AddressLine1 { get; set; }
        public string AddressLine2 { get; set; }
        public int StateID { get; set; }
        public int CountryID { get; set; }
        public string PinCode { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public int RoleID { get; set; }
        public string CreatedBy { get; set; }
        public string IDType { get; set; }
        public string IDNumber { get; set; }
        public string PhotoOfID { get; set; }
        public int? ParentUserID { get; set; }
        public string OutletName { get; set; }
        public string OutletAddress { get; set; }
        public string OutletPincode { get; set; }
    }
}
