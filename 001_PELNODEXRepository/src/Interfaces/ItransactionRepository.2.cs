using PELNODEX.Repository.Entities;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace PELNODEX.Repository.Interfaces
{
    public interface ItransactionRepository
    {
        Task<List<TransactionEntities>> GetTransactionDetails(
        int tenantID, int userID, CancellationToken cancellationToken, string transactionType, bool recentOnly);
    }
}
