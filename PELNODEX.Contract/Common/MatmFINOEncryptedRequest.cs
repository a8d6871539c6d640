/*
 * AES-encrypted micro ATM request body for the provider.
 */
namespace PELNODEX.Contract.Common
{
    public class MatmFINOEncryptedRequest
    {
        public string body { get; set; }
    }
}
