/* Named only by MapListResponse; no code fills or reads it. */
namespace PELNODEX.Repository.Entities
{
    public class ListEntities
    {
    }
}
