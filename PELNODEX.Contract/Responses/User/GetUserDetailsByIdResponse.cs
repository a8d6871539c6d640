/*
 * A user's full details, looked up by id.
 */
namespace PELNODEX.Contract.Responses.User
{
    public class GetUserDetailsByIdResponse
    {
        public int UserID { get; set; }
        public int TenantID { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Email { get; set; }
        public string PhoneNumber { get; set; }
        public string AddressLine1 { get; set; }
        public string AddressLine2 { get; set; }
        /// <summary>
        /// CityID, StateID and RoleID are numeric ids, and they read 0 when unset.
        /// </summary>
        public int CityID { get; set; }
        /// <summary>
        /// StateResponse pairs a StateID with its StateName.
        /// </summary>
        public int StateID { get; set; }
        /// <summary>
        /// Held as text, unlike the numeric ids, so leading zeros are kept.
        /// </summary>
        public string PinCode { get; set; }
        public int RoleID { get; set; }
        public bool IsActive { get; set; }
    }
}
