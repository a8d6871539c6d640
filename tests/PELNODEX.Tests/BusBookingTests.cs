/*
 * Drives the /api/BusBooking actions over HTTP against the shared host. Each test posts a JSON
 * body through Post and then checks the fields the action returns. For GetBookedTickets it also
 * reads the Transactions table. The search tests check which city names come back for a search
 * text. The final theory checks that each action that needs a key field answers 400 when that
 * field is missing.
 */
using System.Net;
using System.Net.Http.Json;
using System.Text.Json;

namespace PELNODEX.Tests
{
    [Collection("api")]
    public class BusBookingTests(ApiFactory api)
    {
        /// <summary>
        /// Checks the status before parsing, so a failed call shows up as a status mismatch and not
        /// as a JSON error. The caller then walks the returned root element.
        /// </summary>
        private async Task<JsonElement> Post(string action, object body)
        {
            var response = await api.CreateClient().PostAsJsonAsync("/api/BusBooking/" + action, body);
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            return JsonDocument.Parse(await response.Content.ReadAsStringAsync()).RootElement;
        }

        /// <summary>
        /// GetProperty throws when "data" or "cities" is missing, so an answer without them fails
        /// the test as well.
        /// </summary>
        private static string[] Cities(JsonElement answer) =>
            answer.GetProperty("data").GetProperty("cities").EnumerateArray().Select(c => c.GetProperty("name").GetString()).ToArray();

        [Fact]
        public async Task GetSourceCity_returns_only_the_cities_that_start_with_the_search_text()
        {
            var answer = await Post("GetSourceCity", new { UserId = 1, TenantId = 1, SearchText = "M" });

            // Assert.Equal on arrays compares order too, so the answer must list Mumbai before
            // Mysore and contain nothing else.
            Assert.Equal(["Mumbai", "Mysore"], Cities(answer));
        }

        [Theory]
        [InlineData("", 10)]        // no search text: the first ten
        public async Task GetSourceCity_search_rules(string searchText, int count)
        {
            var cities = Cities(await Post("GetSourceCity", new { UserId = 1, TenantId = 1, SearchText = searchText }));

            Assert.Equal(count, cities.Length);
            // StartsWith with an empty search text is true for every name, so for the "" case only
            // the count of 10 is really checked.
            Assert.All(cities, c => Assert.StartsWith(searchText, c, StringComparison.OrdinalIgnoreCase));
        }

        [Fact]
        public async Task GetStatesData_returns_the_seeded_states()
        {
            // This action needs no fields. Its list sits at the top level under "stateData", not
            // under "data" as in the other actions.
            var answer = await Post("GetStatesData", new { });

            Assert.Contains(answer.GetProperty("stateData").EnumerateArray(),
                s => s.GetProperty("stateID").GetInt32() == 1 && s.GetProperty("stateName").GetString() == "Maharashtra");
        }

        [Fact]
        public async Task GetAvailableTrips_returns_trips_for_the_route_and_date()
        {
            // The first trip must echo the requested source_id and the journey date as "doj".
            var answer = await Post("GetAvailableTrips", new { UserId = 1, TenantId = 1, source_id = 112, destination_id = 114, date_of_journey = "2027-01-05" });

            var trip = answer.GetProperty("data").GetProperty("availableTrips")[0];
            Assert.Equal(112, trip.GetProperty("source_id").GetInt32());
            Assert.Equal("2027-01-05", trip.GetProperty("doj").GetString());
        }

        [Fact]
        public async Task GetCurrentTripDetails_asks_for_the_trip()
        {
            var answer = await Post("GetCurrentTripDetails", new { UserId = 1, TenantId = 1, trip_id = 45123 });

            Assert.Equal(45123, answer.GetProperty("data").GetProperty("trip_id").GetInt32());
        }

        [Fact]
        public async Task BlockBusTicket_sends_the_trip_and_seats_as_an_object_and_returns_the_block_key()
        {
            // InventoryItems is a dictionary keyed "0", so it is sent as a JSON object {"0":
            // {...}} and not as an array. The answer keeps the same keyed shape under
            // "inventoryItemEntity".
            var answer = await Post("BlockBusTicket", new
            {
                UserId = 1, TenantId = 1, availableTripId = 88001, boardingPointId = 7,
                InventoryItems = new Dictionary<string, object>
                {
                    ["0"] = new { SeatName = "L1", Fare = 500, Passenger = new { Name = "Ravi Kumar", Mobile = "9800000002", Age = 30, Primary = true } },
                },
            });

            var data = answer.GetProperty("data");
            Assert.StartsWith("BLK", data.GetProperty("blockKey").GetString());
            Assert.Equal(88001, data.GetProperty("availableTripId").GetInt32());
            // Inside "passenger" the property name stays "Name" in Pascal case, while the
            // surrounding keys are lower case.
            Assert.Equal("Ravi Kumar", data.GetProperty("inventoryItemEntity").GetProperty("0").GetProperty("passenger").GetProperty("Name").GetString());
        }

        [Fact]
        public async Task BookBusTicket_returns_a_pnr_for_the_block()
        {
            // refid goes out as the number 5501 but is read back as the string "5501".
            var answer = await Post("BookBusTicket", new { UserId = 1, TenantId = 1, refid = 5501, amount = 550, base_fare = 500, blockKey = "BLK12345", passenger_phone = "9800000002", passenger_email = "ravi@example.org" });

            Assert.StartsWith("PNR", answer.GetProperty("data").GetProperty("pnr").GetString());
            Assert.Equal("5501", answer.GetProperty("refid").GetString());
            Assert.Equal("BLK12345", answer.GetProperty("blockKey").GetString());
        }

        [Fact]
        public async Task GetBookedTickets_returns_the_ticket_and_records_a_bus_booking_transaction()
        {
            // A random reference above one million makes it unlikely to match a Transactions row
            // left by an earlier run.
            var refId = Random.Shared.Next(1_000_000, int.MaxValue);

            var answer = await Post("GetBookedTickets", new { userid = 1, tenantid = 1, ref_id = refId });

            Assert.Equal(refId.ToString(), answer.GetProperty("refid").GetString());
            // If no row matches, Convert.ToInt32(null) gives 0, so a missing transaction fails the
            // check and does not pass silently.
            Assert.Equal(6, Convert.ToInt32(await ApiFactory.Scalar(   // BUS_BOOKING
                "SELECT TransactionType FROM Transactions WHERE ReferenceID = @r AND UserID = 1", new { r = refId.ToString() })));
        }

        [Fact]
        public async Task CheckBookedTickets_asks_the_check_path_for_the_reference()
        {
            var answer = await Post("CheckBookedTickets", new { userid = 1, tenantid = 1, ref_id = 6601 });

            Assert.Equal(6601, answer.GetProperty("ref_id").GetInt64());
            // The message names the provider path that was called, which shows the action took the
            // check route and not the booking route.
            Assert.Equal("Success: bus/ticket/check_booked_ticket", answer.GetProperty("message").GetString());
        }

        [Fact]
        public async Task GetCancelationData_takes_the_cancellation_path()
        {
            var answer = await Post("GetCancelationData", new { userid = 1, tenantid = 1, ref_id = 7701 });

            Assert.Equal(7701, answer.GetProperty("ref_id").GetInt32());
            Assert.Equal("Success: bus/ticket/get_cancellation_data", answer.GetProperty("message").GetString());
        }

        [Theory]
        [InlineData("GetAvailableTrips")]
        [InlineData("GetCurrentTripDetails")]
        [InlineData("BlockBusTicket")]
        [InlineData("BookBusTicket")]
        [InlineData("GetBookedTickets")]
        [InlineData("CheckBookedTickets")]
        [InlineData("GetCancelationData")]
        public async Task Actions_answer_400_without_their_key_field(string action)
        {
            // The body carries only UserId and TenantId, with none of the action-specific fields,
            // so each listed action must reject it with 400.
            var response = await api.CreateClient().PostAsJsonAsync("/api/BusBooking/" + action, new { UserId = 1, TenantId = 1 });

            Assert.Equal(HttpStatusCode.BadRequest, response.StatusCode);
        }
    }
}
