/*
 * Sends one HTML email over SMTP with MailKit. Host, port, sender address and password are read
 * from configuration at each send. A new client connects, authenticates, sends and disconnects
 * within one call, and any failure on that path is reported only as a false return value.
 */
using PELNODEX.Contract.Responses.Common;
using PELNODEX.Repository.Interfaces;
using Microsoft.Extensions.Configuration;
using MimeKit;
using MailKit.Net.Smtp;
using MailKit.Security;
using System;
using System.Threading.Tasks;
using PELNODEX.Contract.Common;

namespace PELNODEX.Repository.Repositories
{
    public class CommonRepository:BaseRepository,ICommonRepository
    {
        private readonly IConfiguration _configuration;
        public CommonRepository(IDatabaseConnection databaseConnection, IConfiguration configuration) : base(databaseConnection)
        {
            _configuration = configuration;
        }
        public async Task<bool> SendEmailAsync(string fromName, string toEmail, string subject, string body)
        {
            try
            {
                var email = new MimeMessage();
                // The configured sender address serves both as the From mailbox and, below, as the
                // SMTP login name.
                email.From.Add(new MailboxAddress(fromName, _configuration["SMTP:SenderEmail"]));
                // The recipient gets an empty display name, so only the address appears.
                email.To.Add(new MailboxAddress("", toEmail));
                email.Subject = subject;

                var bodyBuilder = new BodyBuilder
                {
                    HtmlBody = body
                };
                email.Body = bodyBuilder.ToMessageBody();

                using (var smtpClient = new SmtpClient())
                {
                    var smtpServer = _configuration["SMTP:Host"];
                    // A missing or non-numeric port makes int.Parse throw, and that exception ends
                    // in the catch below as a false result.
                    var smtpPort = int.Parse(_configuration["SMTP:Port"]);
                    var smtpUsername = _configuration["SMTP:SenderEmail"];
                    var smtpPassword = _configuration["SMTP:Password"];

                    // SslOnConnect starts TLS immediately on connect rather than upgrading later,
                    // so the configured port must accept implicit TLS.
                    await smtpClient.ConnectAsync(smtpServer, smtpPort, SecureSocketOptions.SslOnConnect);
                    await smtpClient.AuthenticateAsync(smtpUsername, smtpPassword);
                    await smtpClient.SendAsync(email);
                    // Passing true sends a QUIT command before closing the connection.
                    await smtpClient.DisconnectAsync(true);
                    return true;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
