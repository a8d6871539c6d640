/*
 * Serves dashboard data, namely transaction details and a company wallet sync. Each request is
 * forwarded to MediatR, and the handler's result is returned with 200.
 */
using PELNODEX.Contract.Requests.Common;
using MediatR;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;

namespace PELNODEX.API.Controllers
{
    [Route("api/[controller]")]
    [ApiController]
    public class DashboardController : ControllerBase
    {
        private readonly IMediator _mediator;
        private readonly ILogger<DashboardController> _logger;

        public DashboardController(IMediator mediator, ILogger<DashboardController> logger)
        {
            _mediator = mediator;
            _logger = logger;
        }

        [HttpPost("GetTransactionDetails")]
        public async Task<IActionResult> GetTransactionDetailAsync([FromBody] GetTransactionRequest request)
        {
            // The request is dispatched with no field checks.
            var result = await _mediator.Send(request);
            return Ok(result);
        }

        [HttpPost("sync-company-wallet")]
        public async Task<IActionResult> SyncCompanyWallet([FromBody] APIRequest request, CancellationToken cancellationToken)
        {
            // Only this action passes a CancellationToken to Send. ASP.NET Core binds that
            // parameter to the request-aborted token, so the handler receives a token that is
            // cancelled if the client drops the call.
            var result = await _mediator.Send(request, cancellationToken);
            return Ok(result);
        }
    }
}
