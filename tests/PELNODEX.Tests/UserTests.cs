/*
 * Covers the User API through HTTP calls and two MediatR requests. Answers are checked against
 * seeded users, states, districts and distributors, and against rows read back with
 * ApiFactory.Scalar. Get prefixes /api/User/ and deserializes the JSON into the requested type.
 * AddUser posts AddUpdateUser with fixed details and returns the new UserID, which later tests
 * pass to UserDetailsById to see what was stored. Fresh emails built from a GUID keep each created
 * user distinct across runs.
 */
using System.Net;
using System.Net.Http.Json;
using PELNODEX.Contract.Requests.User;
using PELNODEX.Contract.Responses.BusBooking;
using PELNODEX.Contract.Responses.User;

namespace PELNODEX.Tests
{
    [Collection("api")]
    public class UserTests(ApiFactory api)
    {
        /// <summary>
        /// GetFromJsonAsync throws on a non-success status, so every Get call also requires a 2xx
        /// answer.
        /// </summary>
        private Task<T> Get<T>(string path) => api.CreateClient().GetFromJsonAsync<T>("/api/User/" + path);

        /// <summary>
        /// "u" plus 32 hex digits, so no two calls share an address.
        /// </summary>
        private static string FreshEmail() => $"u{Guid.NewGuid():N}@example.org";

        /// <summary>
        /// Every user added here gets role 3, parent user 2, state 2 and city 201. The status code
        /// is not checked; the id is read straight from the body.
        /// </summary>
        private async Task<int> AddUser(string email)
        {
            var response = await api.CreateClient().PostAsJsonAsync("/api/User/AddUpdateUser", new AddUserInfoRequest
            {
                TenantID = 1, FirstName = "Nila", LastName = "Das", Email = email, PhoneNumber = "9811100001", CityID = 201, StateID = 2,
                RoleID = 3, ParentUserID = 2, Password = "Nila@1", OutletName = "Nila Store"
            });
            return (await response.Content.ReadFromJsonAsync<AddUserInfoResponse>()).UserID;
        }

        private Task<HttpResponseMessage> UserDetails(string email, string password)
        {
            var client = api.CreateClient();
            // A new client per call keeps the Password header from being sent with other requests.
            client.DefaultRequestHeaders.Add("Password", password);
            // The email travels in the path and the password only in the header.
            return client.GetAsync("/api/User/UserDetails/" + email);
        }

        [Fact]
        public async Task UserDetails_returns_the_user_matching_the_credentials()
        {
            var user = await (await UserDetails("vikram.shah@sample.example", "Vikram@123")).Content.ReadFromJsonAsync<UserDetailResponse>();

            // The whole expectation is a single tuple, so one mismatch reports all four values.
            Assert.Equal((2, "Vikram Shah", "Distributor", 1), (user.Token, user.Name, user.Role, user.TenantId));
        }

        [Fact]
        public async Task UserDetails_answers_an_empty_body_for_a_wrong_password()
        {
            var response = await UserDetails("vikram.shah@sample.example", "Vikram@124");

            // A wrong password gives 204 with an empty body, not an error status.
            Assert.Equal(HttpStatusCode.NoContent, response.StatusCode);
        }

        /// <summary>
        /// Two known pairs give 200. A wrong password and an unknown email both give 401.
        /// </summary>
        [Theory]
        [InlineData("demo.user@sample.example", "PASSWORD_PLACEHOLDER", HttpStatusCode.OK)]
        [InlineData("vikram.shah@sample.example", "Vikram@123", HttpStatusCode.OK)]
        [InlineData("demo.user@sample.example", "Wrong@1", HttpStatusCode.Unauthorized)]
        [InlineData("nobody@sample.example", "PASSWORD_PLACEHOLDER", HttpStatusCode.Unauthorized)]
        public async Task ValidateUser_accepts_only_the_known_credentials(string email, string password, HttpStatusCode expected)
        {
            var response = await api.CreateClient().PostAsJsonAsync("/api/User/ValidateUser", new ValidateUserRequest { UserEmail = email, Password = password });

            Assert.Equal(expected, response.StatusCode);
        }

        [Fact]
        public async Task ValidateUser_answers_500_without_the_error_text_when_the_database_is_down()
        {
            // The connection string points at port 1 on loopback, so the database call fails.
            using var down = api.WithSetting("ConnectionStrings:StandIn", "Server=127.0.0.1;Port=1;User ID=root;Database=Dev");

            var response = await down.CreateClient().PostAsJsonAsync("/api/User/ValidateUser", new ValidateUserRequest { UserEmail = "demo.user@sample.example", Password = "PASSWORD_PLACEHOLDER" });

            Assert.Equal(HttpStatusCode.InternalServerError, response.StatusCode);
            // The body must be exactly this fixed message, with no exception text in it.
            Assert.Equal("{\"message\":\"Internal server error\"}", await response.Content.ReadAsStringAsync());
        }

        [Fact]
        public async Task UserService_lists_the_users_service_names()
        {
            // Assert.Equal compares the sequences in order, so the service names must come back in
            // this order.
            Assert.Equal(["AEPS", "Micro ATM", "Mobile Recharge", "Credit Card Lead", "Personal Loan Lead"], await Get<string[]>("UserService/1/2"));
        }

        [Fact]
        public async Task GetUserList_lists_the_tenants_users()
        {
            var users = await Get<List<GetUserDetailResponse>>("GetUserList/1");

            // Other tests add users, so the seeded emails need only be present; extra users are
            // allowed.
            Assert.Superset(new HashSet<string> { "demo.user@sample.example", "vikram.shah@sample.example", "meera.iyer@sample.example", "admin@sample.example" },
                users.Select(u => u.Email).ToHashSet());
        }

        [Fact]
        public async Task UserOutlet_returns_the_users_outlet()
        {
            // Assert.Single fails unless exactly one outlet comes back, and then returns it.
            var outlet = Assert.Single(await Get<List<UserOutletResponse>>("UserOutlet/1/2"));

            Assert.Equal("Shah Distributors", outlet.OutletName);
        }

        [Fact]
        public async Task GetUserServiceCounts_counts_the_users_transactions_per_service()
        {
            // ToDictionary throws on a repeated service name, so each service must appear once.
            var counts = (await Get<List<GetUserServiceCountsResponse>>("GetUserServiceCounts/1")).ToDictionary(c => c.ServiceName, c => c.ServiceCount);

            Assert.Equal(6, counts.Count);
            // Lower bounds are used, so counts added by other tests still pass.
            Assert.True(counts["Mobile Recharge"] >= 2 && counts["DTH Recharge"] >= 1);
        }

        [Fact]
        public async Task ServiceList_returns_the_users_services()
        {
            var services = await Get<List<GetServiceListResponse>>("ServiceList/1/2");

            // The ids are compared in order, not as a set.
            Assert.Equal([1, 2, 7, 10, 11], services.Select(s => s.ServiceID));
        }

        [Fact]
        public async Task UserDetailsById_returns_the_user()
        {
            var user = await Get<GetUserDetailsByIdResponse>("UserDetailsById/3");

            Assert.Equal(("Meera", "meera.iyer@sample.example", 2), (user.FirstName, user.Email, user.RoleID));
        }

        [Fact]
        public async Task UserWalletDetails_returns_the_users_balance()
        {
            var wallet = await Get<GetUserWalletDetailsResponse>("UserWalletDetails/1/3");

            Assert.Equal(3, wallet.UserID);
            // The expected balance is read from UserWallets at check time, since recharge tests
            // change it.
            Assert.Equal(Convert.ToDecimal(await ApiFactory.Scalar("SELECT Balance FROM UserWallets WHERE UserID = 3")), wallet.WalletBalance);
        }

        [Fact]
        public async Task UserProfileInfo_takes_tenant_then_user()
        {
            // User 2 of tenant 1: swapped, the procedure would look for user 1 of tenant 2, who does not exist.
            var profile = await Get<UserProfileResponse>("UserProfileInfo/1/2");

            // Getting user 2 with the Distributor role back confirms the tenant-then-user order.
            Assert.Equal((2, "Vikram", "Distributor"), (profile.UserID, profile.FirstName, profile.RoleName));
        }

        [Fact]
        public async Task UserTransactionDetails_lists_only_the_users_transactions()
        {
            var references = (await Get<List<GetUserTrasactionDetailsResponse>>("UserTransactionDetails/1/2")).Select(t => t.ReferenceID).ToList();

            // A reference of the user's own is present, while one belonging to someone else is
            // not.
            Assert.Contains("DMT0001", references);
            Assert.DoesNotContain("RCH0001", references);
        }

        [Fact]
        public async Task GetState_returns_the_seeded_states()
        {
            var states = await Get<List<StateResponse>>("GetState");

            // The order of the seeded states matters.
            Assert.Equal(["Maharashtra", "Karnataka", "Tamil Nadu", "Gujarat"], states.Select(s => s.StateName));
        }

        /// <summary>
        /// State 2 has three districts; state 9 has none, and the answer must be an empty list
        /// rather than an error.
        /// </summary>
        [Theory]
        [InlineData(2, new[] { 201, 202, 203 })]
        [InlineData(9, new int[0])]
        public async Task GetDistrict_returns_that_states_districts_only(int stateId, int[] expected)
        {
            // The state id goes in the query string, not the path.
            var districts = await Get<List<DistrictResponse>>("GetDistrict?stateid=" + stateId);

            Assert.Equal(expected, districts.Select(d => d.DistrictID));
        }

        [Fact]
        public async Task GetDistributor_returns_the_distributors()
        {
            var distributors = await Get<List<GetDistributorResponse>>("GetDistributor");

            // The pairs are compared in order by user id and name.
            Assert.Equal([(2, "Vikram Shah"), (3, "Meera Iyer")], distributors.Select(d => (d.UserID, d.DistributorName)));
        }

        [Fact]
        public async Task CreateUser_answers_201_with_the_new_id()
        {
            var email = FreshEmail();
            // An anonymous object is posted, so its property names must match the request the
            // endpoint binds to.
            var response = await api.CreateClient().PostAsJsonAsync("/api/User",
                new { Name = "Ravi Kumar", Email = email, PhoneNumber = "9811100002", Address = "4 Lake Road", CityId = 102, TenantId = 1 });

            Assert.Equal(HttpStatusCode.Created, response.StatusCode);
            // The body is read as {"id": n}.
            var id = (await response.Content.ReadFromJsonAsync<Dictionary<string, int>>())["id"];
            // The Location header must end with the UserDetailsById path for the new id.
            Assert.EndsWith("/api/User/UserDetailsById/" + id, response.Headers.Location!.ToString());
            var user = await Get<GetUserDetailsByIdResponse>("UserDetailsById/" + id);
            // Name is stored as FirstName and Address as AddressLine1.
            Assert.Equal(("Ravi Kumar", email, "4 Lake Road", 102), (user.FirstName, user.Email, user.AddressLine1, user.CityID));
        }

        [Fact]
        public async Task AddUpdateUser_adds_a_user_with_wallet_and_outlet()
        {
            var email = FreshEmail();
            var id = await AddUser(email);

            var user = await Get<GetUserDetailsByIdResponse>("UserDetailsById/" + id);
            Assert.Equal(("Nila", email, 3, 2), (user.FirstName, user.Email, user.RoleID, user.StateID));
            Assert.Equal("Nila Store", await ApiFactory.Scalar("SELECT OutletName FROM Outlets WHERE UserID = @id", new { id }));
            // A new user's wallet starts at 0.
            Assert.Equal(0m, await ApiFactory.Scalar("SELECT Balance FROM UserWallets WHERE UserID = @id", new { id }));
        }

        [Fact]
        public async Task GetUserQuery_returns_the_user()
        {
            var user = await api.Send(new GetUserQuery { UserId = 2 });

            // The query is sent through MediatR rather than over HTTP.
            Assert.Equal((2, 1, "Shah", "vikram.shah@sample.example"), (user.UserID, user.TenantID, user.LastName, user.Email));
        }

        [Fact]
        public async Task UpdateUserDetails_stores_the_new_details()
        {
            var email = FreshEmail();
            // The user is created with one email and updated to another, so the check proves the
            // email changed.
            var id = await AddUser(FreshEmail());

            var message = await api.Send(new UpdateUserDetailsRequest
            {
                UserID = id, FirstName = "Nila", LastName = "Sen", Email = email, PhoneNumber = "9811199999", CityID = 301, IsActive = true, StateID = 3
            });

            Assert.Equal("User details updated successfully", message);
            var user = await Get<GetUserDetailsByIdResponse>("UserDetailsById/" + id);
            // Only the changed fields are read back for comparison.
            Assert.Equal(("Sen", email, "9811199999", 301), (user.LastName, user.Email, user.PhoneNumber, user.CityID));
        }
    }
}
