/*
 * Posts credit-card payment callbacks to /api/callback/CCPaymentCallback and checks that event
 * CREDIT_CARD_SUCCESS gets 200 when its status is "1" and 400 when it is "0".
 */
using System.Net;
using System.Net.Http.Json;

namespace PELNODEX.Tests
{
    [Collection("api")]
    public class CallbackTests(ApiFactory api)
    {
        [Theory]
        [InlineData("CREDIT_CARD_SUCCESS", "1", HttpStatusCode.OK)]
        [InlineData("CREDIT_CARD_SUCCESS", "0", HttpStatusCode.BadRequest)]
        public async Task CCPaymentCallback_answers_by_event_and_status(string eventName, string status, HttpStatusCode expected)
        {
            var response = await api.CreateClient().PostAsJsonAsync("/api/callback/CCPaymentCallback",
                new { Event = eventName, Param = new { Status = status } });

            Assert.Equal(expected, response.StatusCode);
        }
    }
}
