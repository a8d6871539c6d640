/*
 * The remitter in a returned remitter lookup answer.
 */
namespace PELNODEX.Contract.Responses.DMT
{
    public class DMTDataResponse
    {
        public string mobile { get; set; }
    }
}
