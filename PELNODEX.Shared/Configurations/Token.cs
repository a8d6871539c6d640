using System.IdentityModel.Tokens.Jwt;
using System.Text;
using Microsoft.IdentityModel.Tokens;

namespace PELNODEX.Shared.Configurations
{
    /// <summary>
    /// Builds the HS256 JWT that the provider reads from the Token header of every call: a
    /// timestamp, the partner id and a request id that is new for each call.
    /// </summary>
    public class Token
    {
        private const string JwtKey = "YOUR_JWT_KEY_OF_32_OR_MORE_CHARS";
        private const string PartnerId = "YOUR_PARTNER_ID";

        public static string GenerateToken()
        {
            var key = new SymmetricSecurityKey(Encoding.UTF8.GetBytes(JwtKey));
            var header = new JwtHeader(new SigningCredentials(key, SecurityAlgorithms.HmacSha256));
            var payload = new JwtPayload
            {
                { "timestamp", DateTimeOffset.UtcNow.ToUnixTimeSeconds() },
                { "partnerId", PartnerId },
                { "reqid", Guid.NewGuid().ToString("N") }
            };
            return new JwtSecurityTokenHandler().WriteToken(new JwtSecurityToken(header, payload));
        }
    }
}
