/* The PID XML (root PidData) the AEPS handlers parse from the request's Data. */
using System.Xml.Serialization;

namespace PELNODEX.Contract.Requests.AEPS;

[XmlRoot("PidData")]
public class FingerprintData
{
}
