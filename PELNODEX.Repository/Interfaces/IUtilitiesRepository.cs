/*
 * Declares three lookups. An HLR check on a number returns an entity, while DTH info and plan
 * browsing return raw strings that the caller must interpret.
 */
using PELNODEX.Contract.Requests.Utilities;
using PELNODEX.Contract.Responses;
using PELNODEX.Repository.Entities;
using System.Threading;
using System.Threading.Tasks;

namespace PELNODEX.Repository.Interfaces
{
    public interface IUtilitiesRepository
    {
        Task<HLRCheckEntities> HLRCheckAsync(int userId, int tenantId, long number, string type, CancellationToken cancellationToken);
        Task<string> DTHInfoAsync(int userId, int tenantId, long Canumber, string op, CancellationToken cancellationToken);
        Task<string> BrowsePlan(int userId, int tenantId, string circle, string op, CancellationToken cancellationToken);
    }
}
