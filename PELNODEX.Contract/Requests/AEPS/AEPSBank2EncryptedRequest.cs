/*
 * AES-encrypted AEPS request body for the provider.
 */
namespace PELNODEX.Contract.Requests.AEPS
{
    public class AEPSBank2EncryptedRequest
    {
        public string body { get; set; }
    }
}
