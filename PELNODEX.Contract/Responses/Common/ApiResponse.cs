/*
 * Status flag and message returned to the caller.
 */
namespace PELNODEX.Contract.Responses.Common
{
    public class ApiResponse
    {
        public bool Status { get; set; }
        public string Message { get; set; }
    }
}
