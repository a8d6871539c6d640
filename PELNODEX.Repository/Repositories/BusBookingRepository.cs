/*
 * Wraps a third-party bus ticketing API and one local states lookup. Each API method builds a
 * payload, passes it with a relative endpoint path and the configured base link to
 * ThirdParty.ThirdPartyResponse, reads the reply body as a string, and then hands both the
 * serialized payload and the reply to ThirdParty.SaveLogAsync with the configured log stored
 * procedure before returning the raw body unchanged. The endpoint path and transaction type are
 * kept in instance fields that each call sets just before the calls that read them.
 * GetBookedTickets also writes a transaction record, and GetStatesDataAsync reads states through
 * Dapper instead of the API.
 */
using PELNODEX.Repository.Entities;
using PELNODEX.Repository.Interfaces;
using PELNODEX.Shared;
using Dapper;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using System.Data;
using System.Text.Json;
using JsonSerializer = System.Text.Json.JsonSerializer;

namespace PELNODEX.Repository.Repositories
{
    /// <summary>
    /// The base class also receives the same connection, while this class keeps its own reference
    /// for the logging helpers.
    /// </summary>
    public class BusBookingRepository : BaseRepository, IBusBookingRepository
    {
        /// <summary>
        /// Passed to every ThirdParty logging call so that API traffic is written to the database.
        /// </summary>
        private readonly IDatabaseConnection _dbConnection;
        private readonly string _insertAPILogSP;
        /// <summary>
        /// Base address of the third-party API; each endpoint path below is relative to it.
        /// </summary>
        private readonly string _apiLink;
        private readonly string _saveTxnSP;
        /// <summary>
        /// Overwritten at the start of each API method and then passed to the request and logging
        /// calls of that same method.
        /// </summary>
        private string _endPointName;
        /// <summary>
        /// Only GetBookedTickets sets and reads this value.
        /// </summary>
        private TransactionEnums _txnType;
        /// <summary>
        /// Configuration keys are read once here. A missing key leaves the field null, which then
        /// flows unchanged into every request and log call.
        /// </summary>
        public BusBookingRepository(IConfiguration configuration, IDatabaseConnection databaseConnection) :
            base(databaseConnection)
        {
            _dbConnection = databaseConnection;
            _apiLink = configuration["ThirdPartyEndpoints:APILink"];
            _insertAPILogSP = configuration["StoredProcedures:InsertAPILog"];
            _saveTxnSP = configuration["StoredProcedures:SaveTransaction"];
        }
        public async Task<string> GetSourceCity(int userid, int tenantid, CancellationToken cancellationToken)
        {
            // An empty anonymous object, which System.Text.Json serializes as "{}" in the logged
            // request body.
            var Payload = new
            {
            };
            _endPointName = "bus/ticket/source";
            // The request is made first, and the body is read from its reply before anything is
            // logged, so the log always pairs this request with its own response.
            var response = await ThirdParty.ThirdPartyResponse(Payload, _endPointName, cancellationToken, _apiLink);
            var responseBody = await response.Content.ReadAsStringAsync();
            // JsonSerializer is aliased to System.Text.Json here, not Newtonsoft. Property names
            // are kept as written, for example
            // {"source_id":1,"destination_id":2,"date_of_journey":"..."} in the next method.
            string requestBody = JsonSerializer.Serialize(Payload);
            await ThirdParty.SaveLogAsync(tenantid, _endPointName, _apiLink, requestBody, responseBody, response, userid, cancellationToken, _dbConnection, _insertAPILogSP);
            return responseBody;
        }
        /// <summary>
        /// date_of_journey is forwarded as the caller's string with no parsing or format check, so
        /// its format is whatever the caller supplies.
        /// </summary>
        public async Task<string> GetAvailableTrips(int userid, int tenantid, int source_id, int destination_id, string date_of_journey, CancellationToken cancellationToken)
        {
            var Payload = new
            {
                source_id = source_id,
                destination_id = destination_id,
                date_of_journey = date_of_journey,
            };
            _endPointName = "bus/ticket/availabletrips";
            var response = await ThirdParty.ThirdPartyResponse(Payload, _endPointName, cancellationToken, _apiLink);
            var responseBody = await response.Content.ReadAsStringAsync();
            string requestBody = JsonSerializer.Serialize(Payload);
            await ThirdParty.SaveLogAsync(tenantid, _endPointName, _apiLink, requestBody, responseBody, response, userid, cancellationToken, _dbConnection, _insertAPILogSP);
            return responseBody;
        }
        public async Task<string> GetCurrentTripDetails(int userid, int tenantid, int trip_id, CancellationToken cancellationToken)
        {
            var Payload = new
            {
                trip_id = trip_id,
            };
            _endPointName = "bus/ticket/tripdetails";
            var response = await ThirdParty.ThirdPartyResponse(Payload, _endPointName, cancellationToken, _apiLink);
            var responseBody = await response.Content.ReadAsStringAsync();
            string requestBody = JsonSerializer.Serialize(Payload);
            await ThirdParty.SaveLogAsync(tenantid, _endPointName, _apiLink, requestBody, responseBody, response, userid, cancellationToken, _dbConnection, _insertAPILogSP);
            return responseBody;
        }
        public async Task<string> CheckBookedTickets(int userid, int tenantid, long ref_id, CancellationToken cancellationToken)
        {
            var Payload = new
            {
                ref_id = ref_id,
            };
            _endPointName = "bus/ticket/check_booked_ticket";
            var response = await ThirdParty.ThirdPartyResponse(Payload, _endPointName, cancellationToken, _apiLink);
            var responseBody = await response.Content.ReadAsStringAsync();
            string requestBody = JsonSerializer.Serialize(Payload);
            await ThirdParty.SaveLogAsync(tenantid, _endPointName, _apiLink, requestBody, responseBody, response, userid, cancellationToken, _dbConnection, _insertAPILogSP);
            return responseBody;
        }
        public async Task<string> GetBookedTickets(int userid, int tenantid, long ref_id, CancellationToken cancellationToken)
        {
            var Payload = new
            {
                ref_id = ref_id,
            };
            _endPointName = "bus/ticket/get_ticket";
            // Plain string concatenation with no separator added. A base link ending in "/" joined
            // with "bus/ticket/get_ticket" gives one full address, which is recorded in the
            // transaction log only.
            string apiName = _apiLink + _endPointName;
            var response = await ThirdParty.ThirdPartyResponse(Payload, _endPointName, cancellationToken, _apiLink);
            var responseBody = await response.Content.ReadAsStringAsync();
            string requestBody = JsonSerializer.Serialize(Payload);
            await ThirdParty.SaveLogAsync(tenantid, _endPointName, _apiLink, requestBody, responseBody, response, userid, cancellationToken, _dbConnection, _insertAPILogSP);
            // Fetching a ticket is the one call here that also writes a transaction record. The
            // record is typed BUS_BOOKING, keyed by ref_id as text, uses the enum name as its
            // description and carries an amount of 0.
            _txnType = TransactionEnums.BUS_BOOKING;
            await ThirdParty.SaveTransactionLogAsync(userid, tenantid,_txnType ,ref_id.ToString(),_endPointName,apiName, _txnType.ToString(), 0, requestBody, responseBody, response, cancellationToken, _dbConnection, _insertAPILogSP, _saveTxnSP);
            return responseBody;
        }
        /// <summary>
        /// Reads all states from the SP_GetStatesData stored procedure instead of the third-party
        /// API, so nothing is logged.
        /// </summary>
        public async Task<StatesEntities> GetStatesDataAsync(CancellationToken cancellationToken)
        {
            var response = new StatesEntities();
            // The using declaration disposes the connection when the method returns, including
            // when the query throws.
            using var connection = _dbConnection.CreateConnection();
            string StoredProceduresName = "SP_GetStatesData";
            // Having no properties, this object gives Dapper no parameters, so the procedure is
            // called without arguments.
            var StateData = new {

            };
            var Data = await connection.QueryAsync<StatesEntity>(
                StoredProceduresName,
                StateData,
                commandType: CommandType.StoredProcedure
                );
            // An empty result set yields an empty list, not null.
            response.stateEntity = Data.ToList();
            return response;
        }
        public async Task<string> GetCancelationData(int userid, int tenantid, int ref_id, CancellationToken cancellationToken)
        {
            var Payload = new
            {
                ref_id = ref_id,
            };
            _endPointName = "bus/ticket/get_cancellation_data";
            var response = await ThirdParty.ThirdPartyResponse(Payload, _endPointName, cancellationToken, _apiLink);
            var responseBody = await response.Content.ReadAsStringAsync();
            string requestBody = JsonSerializer.Serialize(Payload);
            await ThirdParty.SaveLogAsync(tenantid, _endPointName, _apiLink, requestBody, responseBody, response, userid, cancellationToken, _dbConnection, _insertAPILogSP);
            return responseBody;
        }
        public async Task<string> BookBusTicketAsync(int useriD, int tenantId, BookBusTicketEntities bookBusTicketEntities,CancellationToken cancellationToken)
        {
            // Only these six fields of the booking entity are sent. Any other properties it has
            // are neither forwarded nor logged.
            var Payload = new
            {
                refid = bookBusTicketEntities.refid,
                amount = bookBusTicketEntities.amount,
                base_fare = bookBusTicketEntities.base_fare,
                blockKey = bookBusTicketEntities.blockKey,
                passenger_phone = bookBusTicketEntities.passenger_phone,
                passenger_email = bookBusTicketEntities.passenger_email,
            };
            _endPointName = "bus/ticket/bookticket";
            var response = await ThirdParty.ThirdPartyResponse(Payload, _endPointName, cancellationToken, _apiLink);
            var responseBody = await response.Content.ReadAsStringAsync();
            string requestBody = JsonSerializer.Serialize(Payload);
            await ThirdParty.SaveLogAsync(tenantId, _endPointName, _apiLink, requestBody, responseBody, response, useriD, cancellationToken, _dbConnection, _insertAPILogSP);
            return responseBody;
        }
        public async Task<string> BlockBusTicketAsync(int userID, int tenantID, BlockBusTicketEntities block, CancellationToken cancellationToken)
        {
            // Builds a fresh request object rather than sending the caller's instance, copying
            // only the trip, the boarding point and the listed seat and passenger fields.
            BlockBusTicketEntities blockBusTicket = new BlockBusTicketEntities();
            blockBusTicket.availableTripId = block.availableTripId;
            blockBusTicket.boardingPointId = block.boardingPointId;
            blockBusTicket.inventoryItemEntity = new Dictionary<string, InventoryItemEntity>();

            // The seat dictionary must be keyed "0" up to count-1. For example, three seats keyed
            // "0","1","2" give count 3, and the loop reads each key once. Keys "1","2","3" would
            // fail on the lookup of "0" and throw before any request is made.
            int count = block.inventoryItemEntity.Count();
            for (int i = 0; i < count; i++)
            {
                // Each seat must have a non-null passenger, because the passenger's fields are
                // read directly.
                InventoryItemEntity inventoryItemEntity = new InventoryItemEntity()
                {
                    SeatName = block.inventoryItemEntity[i.ToString()].SeatName,
                    Fare = block.inventoryItemEntity[i.ToString()].Fare,
                    ServiceTax = block.inventoryItemEntity[i.ToString()].ServiceTax,
                    OperatorServiceCharge = block.inventoryItemEntity[i.ToString()].OperatorServiceCharge,
                    LadiesSeat = block.inventoryItemEntity[i.ToString()].LadiesSeat,
                    passenger = new PassengerEntity()
                    {
                        Name = block.inventoryItemEntity[i.ToString()].passenger.Name,
                        Mobile = block.inventoryItemEntity[i.ToString()].passenger.Mobile,
                        Title = block.inventoryItemEntity[i.ToString()].passenger.Title,
                        Email = block.inventoryItemEntity[i.ToString()].passenger.Email,
                        Age = block.inventoryItemEntity[i.ToString()].passenger.Age,
                        Gender = block.inventoryItemEntity[i.ToString()].passenger.Gender,
                        Address = block.inventoryItemEntity[i.ToString()].passenger.Address,
                        IdType = block.inventoryItemEntity[i.ToString()].passenger.IdType,
                        IdNumber = block.inventoryItemEntity[i.ToString()].passenger.IdNumber,
                        Primary = block.inventoryItemEntity[i.ToString()].passenger.Primary,
                    }
                };

                // Re-adding under the same key keeps the rebuilt dictionary in the same 0-based
                // order as the input.
                blockBusTicket.inventoryItemEntity.Add(i.ToString(), inventoryItemEntity);
            }

            // The rebuilt object is both sent and serialized for the log, so the log shows exactly
            // the copied fields.
            var Payload = blockBusTicket;
            _endPointName = "bus/ticket/blockticket";

            var response = await ThirdParty.ThirdPartyResponse(Payload, _endPointName, cancellationToken, _apiLink);
            var responseBody = await response.Content.ReadAsStringAsync();
            string requestBody = JsonSerializer.Serialize(Payload);
            await ThirdParty.SaveLogAsync(tenantID, _endPointName, _apiLink, requestBody, responseBody, response, userID, cancellationToken, _dbConnection, _insertAPILogSP);

            return responseBody;
        }
    }
}
