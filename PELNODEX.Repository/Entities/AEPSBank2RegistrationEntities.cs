/*
 * Registration response carrying response_code, a status flag, message and an errorcode string.
 */
namespace PELNODEX.Repository.Entities;

public class AEPSBank2RegistrationEntities
{
    public int response_code { get; set; }
    public bool status { get; set; }
    public string message { get; set; }
    public string errorcode { get; set; }
}
