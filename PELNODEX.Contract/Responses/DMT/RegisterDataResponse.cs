/*
 * The remitter in a returned remitter registration answer.
 */
namespace PELNODEX.Contract.Responses.DMT
{
    public class RegisterDataResponse
    {
        public string mobile { get; set; }
    }
}
