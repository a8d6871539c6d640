/*
 * An empty list entity that no code uses.
 */
namespace PELNODEX.Repository.Entities;

public class ListEntities
{
}
