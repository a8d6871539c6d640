/*
 * Declares bus booking calls. The provider lookups for source cities, trips, trip details, tickets
 * and cancellation return raw strings and take a user, a tenant and a cancellation token; only the
 * state list is read into an entity, and it takes no user or tenant.
 */
using PELNODEX.Repository.Entities;

namespace PELNODEX.Repository.Interfaces
{
    public interface IBusBookingRepository
    {
        Task<string> GetSourceCity(int userid, int tenantid, CancellationToken cancellationToken);
        Task<string> GetAvailableTrips(int userid, int tenantid, int source_id, int destination_id, string date_of_journey, CancellationToken cancellationToken);
        Task<string> GetCurrentTripDetails(int userid, int tenantid, int trip_id, CancellationToken cancellationToken);
        Task<string> CheckBookedTickets(int userid, int tenantid, long ref_id, CancellationToken cancellationToken);
        Task<string> GetBookedTickets(int userid, int tenantid, long ref_id, CancellationToken cancellationToken);
        Task<StatesEntities> GetStatesDataAsync(CancellationToken cancellationToken);
        /// <summary>
        /// ref_id is an int here but a long in CheckBookedTickets and GetBookedTickets.
        /// </summary>
        Task<string> GetCancelationData(int userid, int tenantid, int ref_id, CancellationToken cancellationToken);
        Task<string> BookBusTicketAsync(int useriD, int tenantId, BookBusTicketEntities bookBusTicketEntities, CancellationToken cancellationToken);
        Task<string> BlockBusTicketAsync(int userID, int tenantID, BlockBusTicketEntities block, CancellationToken cancellationToken);
    }
}
