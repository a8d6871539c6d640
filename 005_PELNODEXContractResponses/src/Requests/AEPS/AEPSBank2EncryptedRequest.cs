/* The AES-encrypted request body the AEPS handlers hand to AEPSRepository. */
namespace PELNODEX.Contract.Requests.AEPS;

public class AEPSBank2EncryptedRequest
{
    public string body { get; set; }
}
