/*
 * A user in a tenant's user list.
 */
namespace PELNODEX.Contract.Responses.User
{
    /// <summary>
    /// A list row holding the fields of GetUserDetailsByIdResponse minus tenant, address, city,
    /// state, pin code and role.
    /// </summary>
    public class GetUserDetailResponse
    {
        public int UserID { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Email { get; set; }
        public string PhoneNumber { get; set; }
        public bool IsActive { get; set; }
    }
}
