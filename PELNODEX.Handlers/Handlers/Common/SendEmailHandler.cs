/*
 * Sends two HTML emails for a clinic appointment request. One goes to the practice with the
 * patient's details, and one tells the patient the request was received. The handler reports
 * success only when both sends return true. Private helpers build both bodies from the same
 * request fields, and each value is HTML-encoded before it goes into the markup. The sends run in
 * sequence: the patient email still goes out if the practice send returns false, but an exception
 * from the first send stops the second.
 */
using PELNODEX.Contract.Requests.Common;
using PELNODEX.Repository.Interfaces;
using MediatR;
using System;
using System.Net;
using System.Net.Mail;
using System.Threading.Tasks;

namespace PELNODEX.Handlers.Handlers.Common
{
    public class SendEmailHandler: IRequestHandler<SendClinicEmailRequest,bool>
    {
        private readonly ICommonRepository _commonRepository;
        public SendEmailHandler(ICommonRepository commonRepository)
        {
          _commonRepository = commonRepository;
        }
        public async Task<bool> Handle(SendClinicEmailRequest request, CancellationToken cancellationToken)
        {
            string doctorEmail = "appointments@sunleafhealth.example"; 
            // The subject uses the raw patient name, date and time. Encoding is applied only
            // inside the bodies.
            string doctorSubject = $"New Appointment Booking - {request.PatientName} on {request.AppointmentDate} at {request.AppointmentTime}";
            string doctorBody = DrAppointment(request);
            bool doctorEmailSent = await _commonRepository.SendEmailAsync("Sunleaf Health Practice",doctorEmail, doctorSubject, doctorBody);

            
            string patientSubject = "Appointment Request Received - Sunleaf Health Practice";
            string patientBody = PtConfirmation(request);
            // The recipient address comes straight from PatientEmail, with no check before the
            // repository receives it.
            bool patientEmailSent = await _commonRepository.SendEmailAsync("Sunleaf Health Practice",request.PatientEmail, patientSubject, patientBody);

            // Example: a practice send of true and a patient send of false gives false, even
            // though the practice was notified.
            return doctorEmailSent && patientEmailSent;
        }
        /// <summary>
        /// Builds the practice-facing body listing every patient field. WebUtility.HtmlEncode turns
        /// characters such as &lt; and &amp; into entities, so request text cannot change the
        /// surrounding markup.
        /// </summary>
        private string DrAppointment(SendClinicEmailRequest request)
        {
            return $@"
            <p>Dear Doctor,</p>
            <p>A new appointment has been booked through the application. Below are the details:</p>
            <p><strong>Patient Details:</strong></p>
            <ul>
                <li><strong>Name:</strong> {WebUtility.HtmlEncode(request.PatientName)}</li>
                <li><strong>Email:</strong> {WebUtility.HtmlEncode(request.PatientEmail)}</li>
                <li><strong>Phone:</strong> {WebUtility.HtmlEncode(request.PatientPhone)}</li>
                <li><strong>Location:</strong> {WebUtility.HtmlEncode(request.PatientLocation)}</li>
                <li><strong>Date:</strong> {WebUtility.HtmlEncode(request.AppointmentDate)}</li>
                <li><strong>Time:</strong> {WebUtility.HtmlEncode(request.AppointmentTime)}</li>
                <li><strong>Message:</strong> {WebUtility.HtmlEncode(request.CustomMessage)}</li>
            </ul>
            <p>Please review the details and confirm the appointment.</p>
            <p>Best Regards,</p>
            <p><strong>Sunleaf Health Practice</strong></p>";
        }

        /// <summary>
        /// Builds the patient confirmation body from the same encoded fields, with a greeting by
        /// name and a contact footer.
        /// </summary>
        private string PtConfirmation(SendClinicEmailRequest request)
        {
            return $@"
            <p>Dear {WebUtility.HtmlEncode(request.PatientName)},</p>
            <p>Thank you for booking an appointment with <strong>Sunleaf Health Practice</strong>. We have received your appointment request, and our team will review it shortly. Below are your appointment details:</p>
            <ul>
                <li><strong>Name:</strong> {WebUtility.HtmlEncode(request.PatientName)}</li>
                <li><strong>Email:</strong> {WebUtility.HtmlEncode(request.PatientEmail)}</li>
                <li><strong>Phone:</strong> {WebUtility.HtmlEncode(request.PatientPhone)}</li>
                <li><strong>Location:</strong> {WebUtility.HtmlEncode(request.PatientLocation)}</li>
                <li><strong>Date:</strong> {WebUtility.HtmlEncode(request.AppointmentDate)}</li>
                <li><strong>Time:</strong> {WebUtility.HtmlEncode(request.AppointmentTime)}</li>
                <li><strong>Message:</strong> {WebUtility.HtmlEncode(request.CustomMessage)}</li>
            </ul>
            <p>Our team will contact you soon for confirmation. If you have any questions, feel free to reach out to us.</p>
            <p>Best Regards,</p>
            <p><strong>Sunleaf Health Practice</strong><br>
            📧 support@sunleafhealth.example | 📞 +91-5550100000</p>";
        }




    }
}
