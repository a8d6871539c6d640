/*
 * An empty list response that no code uses.
 */
namespace PELNODEX.Contract.Responses.Common
{
    public class ListResponse
    {
    }
}
