namespace PELNODEX.Contract.Responses.Common
{
    public class ApiResponse
    {
        public bool Status { get; set; }
        public string Message { get; set; }
    }
}
