/*
 * Sends an email through a MediatR handler and turns its boolean outcome into an HTTP reply. True
 * gives 200 with a confirmation text, and false gives 500 with a failure text.
 */
using PELNODEX.Contract.Requests.Common;
using MediatR;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;

namespace PELNODEX.API.Controllers
{
    [Route("api/[controller]")]
    [ApiController]
    public class CommonController : ControllerBase
    {
        private readonly IMediator _mediator;
        private readonly ILogger<CommonController> _logger;

        public CommonController(IMediator mediator, ILogger<CommonController> logger)
        {
            _mediator = mediator;
            _logger = logger;
        }

        [HttpPost("sendEmail")]
        public async Task<IActionResult> SendEmail([FromBody] SendClinicEmailRequest request)
        {
            // The handler for SendClinicEmailRequest returns a bool, where true means the email
            // was sent.
            bool response = await _mediator.Send(request);
            if (response)
            {
                return Ok("Email sent successfully.");
            }
            else
            {
                return StatusCode(StatusCodes.Status500InternalServerError, "Failed to send email.");
            }

        }
    }

}
