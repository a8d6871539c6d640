/*
 * User details returned by GetUserDetailsHandler after AutoMapper maps the repository's entity;
 * includes role, an int Token, city and tenant ids, and an active flag.
 */
namespace PELNODEX.Contract.Responses.User
{
    public class UserDetailResponse
    {
        public string Name { get; set; }

        public string Email { get; set; }

        public string Role { get; set; }

        public int Token { get; set; }

        public string PhoneNumber { get; set; }

        public string Address { get; set; }

        public int CityId { get; set; }
        public bool IsActive { get; set; }
        public int TenantId { get; set; }
    }
}
