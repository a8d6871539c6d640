/*
 * Receives POST callbacks under api/callback. The credit-card callback is decided inline from the
 * posted event name and status, with no mediator call. The recharge callback is handed to MediatR,
 * and its result is echoed back with 200.
 */
using PELNODEX.Contract.Requests.CallBack;
using PELNODEX.Contract.Responses.Common;
using MediatR;
using Microsoft.AspNetCore.Mvc;

namespace PELNODEX.API.Controllers
{
    [Route("api/callback")]
    [ApiController]
    public class CallbackController : ControllerBase
    {
        private readonly IMediator _mediator;

        public CallbackController(IMediator mediator)
        {
            _mediator = mediator;
        }
        [HttpPost("CCPaymentCallback")]
        public IActionResult CCPaymentCallback([FromBody] CCPaymentCallbackRequest request)
        {
            // Success needs both the exact event string CREDIT_CARD_SUCCESS and Param.Status equal
            // to the string "1". Any other pairing, such as that event with status "0", returns
            // 400 with a Transaction Failed body.
            if (request.Event == "CREDIT_CARD_SUCCESS" && request.Param.Status == "1")
            {
                var response = new { Status = 200, Message = "Transaction completed successfully" };
                return Ok(response);
            }
            else
            {
                var response = new { Status = 400, Message = "Transaction Failed" };
                return BadRequest(response);
            }
        }

        [HttpPost("RechargeCallback")]
        public async Task<IActionResult> RechargeCallback([FromBody] RechargeCallbackRequest request)
        {
            // The recharge request is forwarded without any field checks.
            var result = await _mediator.Send(request);
            return Ok(result);
        }
    }
}
