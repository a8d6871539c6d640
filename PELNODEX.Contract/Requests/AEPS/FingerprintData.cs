/*
 * The PID fingerprint XML parsed from an AEPS request.
 */
using System.Xml.Serialization;

namespace PELNODEX.Contract.Requests.AEPS
{
    [XmlRoot("PidData")]
    public class FingerprintData
    {
    }
}
