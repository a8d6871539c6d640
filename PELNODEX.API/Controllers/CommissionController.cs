/*
 * Lets clients save a commission setup from a POST body and read commission data back from GET
 * query parameters. Both paths are dispatched through MediatR, and the handler's result is
 * returned with 200.
 */
using PELNODEX.Contract.Requests.CommissionSetUp;
using MediatR;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;

namespace PELNODEX.API.Controllers
{
    [Route("api/[controller]")]
    [ApiController]
    public class CommissionController : ControllerBase
    {
        private readonly IMediator _mediator;

        private readonly ILogger<CommissionController> _logger;
        public CommissionController(IMediator mediator, ILogger<CommissionController> logger)
        {
            _mediator = mediator;
            _logger = logger;
        }
        [HttpPost("setupCommission")]
        public async Task<IActionResult> setUpCommision([FromBody] CommissionSetupRequest request)
        {
            // The setup body is forwarded as-is. No fields are checked here.
            var result = await _mediator.Send(request);
            return Ok(result);
        }

        [HttpGet("GetCommission")]
        public async Task<IActionResult> GetCommission([FromQuery] string serviceCode, [FromQuery] int roleId)
        {
            // The query values are copied into a getCommissionRequest so this GET runs through the
            // same mediator pipeline as the POST. roleId is carried as Role.
            var request = new getCommissionRequest
            {
                ServiceCode = serviceCode,
                Role = roleId
            };

            var result = await _mediator.Send(request);
            return Ok(result);
        }

    }
}
