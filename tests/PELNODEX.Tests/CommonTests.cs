/*
 * Tests /api/Common/sendEmail, which mails an appointment to the practice and to the patient. The
 * mails are read back as files from the directory named by PELNODEX_MAIL_DIR. Each test finds its
 * own mails by a random patient name, and a host whose SMTP port is overridden shows the 500
 * answer.
 */
using System.Net;
using System.Net.Http.Json;

namespace PELNODEX.Tests
{
    [Collection("api")]
    public class CommonTests(ApiFactory api)
    {
        /// <summary>
        /// Builds a complete appointment body. Only the name and the email change between tests.
        /// </summary>
        private static object Appointment(string name, string email) => new
        {
            PatientName = name, PatientEmail = email, PatientPhone = "9800000001", PatientLocation = "Pune",
            AppointmentDate = "2027-01-05", AppointmentTime = "10:30", CustomMessage = "First visit"
        };

        [Fact]
        public async Task SendEmail_mails_the_practice_and_the_patient()
        {
            // Eight random hex characters make the name unique, so earlier mails in the shared
            // directory don't match and the count of exactly two holds.
            var name = "Patient " + Guid.NewGuid().ToString("N")[..8];
            var response = await api.CreateClient().PostAsJsonAsync("/api/Common/sendEmail", Appointment(name, "patient@example.org"));

            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            var mails = Directory.GetFiles(Environment.GetEnvironmentVariable("PELNODEX_MAIL_DIR"))
                .Select(File.ReadAllText).Where(m => m.Contains(name)).ToList();
            Assert.Equal(2, mails.Count);
            // Each mail file begins with an X-Envelope-To header naming its recipient, which is
            // how the two mails are told apart.
            Assert.Contains(mails, m => m.StartsWith("X-Envelope-To: appointments@sunleafhealth.example"));
            Assert.Contains(mails, m => m.StartsWith("X-Envelope-To: patient@example.org"));
        }

        [Fact]
        public async Task SendEmail_puts_the_patients_markup_in_the_mails_as_text()
        {
            var name = "Patient " + Guid.NewGuid().ToString("N")[..8];
            // The body carries only the fields the test needs. The message holds an HTML link, so
            // both mails must contain it HTML-encoded: < becomes &lt;, > becomes &gt; and "
            // becomes &quot;.
            var appointment = new { PatientName = name, PatientEmail = "patient@example.org", CustomMessage = "<a href=\"https://x.example\">Pay here</a>" };

            await api.CreateClient().PostAsJsonAsync("/api/Common/sendEmail", appointment);

            var mails = Directory.GetFiles(Environment.GetEnvironmentVariable("PELNODEX_MAIL_DIR")).Select(File.ReadAllText).Where(m => m.Contains(name)).ToList();
            Assert.Equal(2, mails.Count);
            Assert.All(mails, m => Assert.Contains("&lt;a href=&quot;https://x.example&quot;&gt;Pay here&lt;/a&gt;", m));
        }

        [Fact]
        public async Task SendEmail_answers_500_when_the_mail_server_refuses()
        {
            // Port 1 refuses the SMTP connection, so the send fails. The derived host is disposed
            // at the end of the test.
            using var refused = api.WithSetting("SMTP:Port", "1");

            var response = await refused.CreateClient().PostAsJsonAsync("/api/Common/sendEmail", Appointment("Refused", "patient@example.org"));

            Assert.Equal(HttpStatusCode.InternalServerError, response.StatusCode);
        }
    }
}
