/*
 * Basic user details returned to the caller.
 */
namespace PELNODEX.Contract.Requests.User
{
    /// <summary>
    /// Plain data holder with no MediatR interface; GetUserQuery declares it as its result,
    /// carrying ids, name and contact fields.
    /// </summary>
    public class UserDto
    {
        public int UserID { get; set; }
        public int TenantID { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Email { get; set; }
        public string PhoneNumber { get; set; }
    }
}
