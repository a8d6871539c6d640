/* The AES-encrypted request body the micro-ATM handlers hand to FinoMATMRepository. */
namespace PELNODEX.Contract.Common;

public class MatmFINOEncryptedRequest
{
    public string body { get; set; }
}
