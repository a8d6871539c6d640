/*
 * Appointment details emailed to the practice and patient.
 */
using MediatR;

namespace PELNODEX.Contract.Requests.Common
{
    /// <summary>
    /// MediatR request whose handler reports success as a bool.
    /// </summary>
    public class SendClinicEmailRequest : IRequest<bool>
    {
        public string PatientName { get; set; }
        public string PatientEmail { get; set; }
        public string PatientPhone { get; set; }
        public string PatientLocation { get; set; }
        /// <summary>
        /// Date and time are plain strings, so no date or time format is parsed or checked here.
        /// </summary>
        public string AppointmentDate { get; set; }
        public string AppointmentTime { get; set; }
        /// <summary>
        /// Free text, passed as given.
        /// </summary>
        public string CustomMessage { get; set; }
    }
}
