/* Named only by MapListResponse; no code fills or reads it. */
namespace PELNODEX.Contract.Responses.Common
{
    public class ListResponse
    {
    }
}
