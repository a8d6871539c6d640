/*
 * A user's profile with role name.
 */
namespace PELNODEX.Contract.Responses.User
{
    /// <summary>
    /// Has the identity and contact fields of GetUserDetailResponse, without IsActive.
    /// </summary>
    public class UserProfileResponse
    {
        public int UserID { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Email { get; set; }
        public string PhoneNumber { get; set; }
        /// <summary>
        /// Gives the role name as text, where GetUserDetailsByIdResponse gives a numeric RoleID
        /// instead.
        /// </summary>
        public string RoleName { get; set; }
    }
}
