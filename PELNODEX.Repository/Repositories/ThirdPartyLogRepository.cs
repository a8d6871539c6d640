/*
 * Declares an empty repository class with only a parameterless constructor.
 */
namespace PELNODEX.Repository.Repositories
{
    public class ThirdPartyLogRepository
    {



        public ThirdPartyLogRepository()
        {
        }
    }
}
