/*
 * Declares two Fino micro-ATM calls. Each takes tenant and user ids and a raw string body instead
 * of a typed request, so the caller builds the payload.
 */
using PELNODEX.Repository.Entities;
using System.Threading;
using System.Threading.Tasks;

namespace PELNODEX.Repository.Interfaces
{
    public interface IFinoMATMRepository
    {
        Task<MatmFINOThreeWayEntities> GetMatmFINOThreeWayAsync(int tenantId, int userId, string body, CancellationToken cancellationToken);
        Task<MatmFINOWithdrawStatusEntities> GetMatmFINOWithdrawStatusAsync(int tenantId, int userId, string body, CancellationToken cancellationToken);
    }
}
