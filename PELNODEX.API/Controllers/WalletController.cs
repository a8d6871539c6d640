/*
 * Exposes wallet and payment operations as HTTP POST endpoints that hand each request body to
 * MediatR. Every action except the last works the same way: reject a null body with 400, send the
 * request to the handler registered for its type, and return that handler's result as a 200
 * response. The one shared piece of state is the injected mediator, which the actions only read.
 * The final action instead expects its handler to return ready-made JSON text and writes it out
 * directly.
 */
using PELNODEX.Contract.Requests.Wallet;
using PELNODEX.Contract.Responses.Wallet;
using PELNODEX.Shared;
using MediatR;
using Microsoft.AspNetCore.Mvc;

namespace PELNODEX.API.Controllers
{
    /// <summary>
    /// The [controller] token resolves to "Wallet", so each action's route is appended, for example
    /// api/Wallet/WalletMoneyGenerateURL.
    /// </summary>
    [Route("api/[controller]")]
    [ApiController]
    public class WalletController : ControllerBase
    {
        /// <summary>
        /// Picks the handler by the runtime type of the request object, so each request contract
        /// must have exactly one registered handler.
        /// </summary>
        private readonly IMediator _mediator;

        public WalletController(IMediator mediator)
        {
            _mediator = mediator;
        }

        [HttpPost("WalletMoneyAgentRegistration")]
        public async Task<IActionResult> AgentRegistration([FromBody] AgentRegistrationRequest request)
        {
            // Stops a null body before dispatch, so handlers are never sent null.
            if (request == null)
                return BadRequest("Invalid request. ");

            // The handler's result goes back to the caller unchanged and is serialized as the 200
            // body.
            var response = await _mediator.Send(request);
            return Ok(response);
        }

        [HttpPost("WalletMoneyGenerateURL")]
        public async Task<IActionResult> GenerateURL([FromBody] GenerateURLRequest request)
        {
            if (request == null)
                return BadRequest("Invalid request. ");

            var response = await _mediator.Send(request);
            return Ok(response);
        }

        [HttpPost("WalletMoneyFundTransferStatus")]
        public async Task<IActionResult> FundTransferStatus([FromBody] FundTransferStatusRequest request)
        {
            if (request == null)
                return BadRequest("Invalid request. ");

            var response = await _mediator.Send(request);
            return Ok(response);
        }

        [HttpPost("WalletMoneyWalletLoadStatus")]
        public async Task<IActionResult> WalletLoadStatus([FromBody] WalletLoadStatusRequest request)
        {
            if (request == null)
                return BadRequest("Invalid request. ");

            var response = await _mediator.Send(request);
            return Ok(response);
        }

        [HttpPost("WalletRefundTransaction")]
        public async Task<IActionResult> WalletRefundTransaction([FromBody] RefundTransactionRequest request)
        {
            if (request == null)
                return BadRequest("Invalid request. ");

            var response = await _mediator.Send(request);
            return Ok(response);
        }

        [HttpPost("WalletRefundVerifyOtp")]
        public async Task<IActionResult> RefundVerifyOtp([FromBody] RefundVerifyOtpRequest request)
        {
            if (request == null)
                return BadRequest("Invalid request. ");

            var response = await _mediator.Send(request);
            return Ok(response);
        }

        [HttpPost("AirtelCMSGenerateUrl")]
        public async Task<IActionResult> AirtelCMSGenerateUrl([FromBody] AirtelCMSGenerateUrlRequest request)
        {
            if (request == null)
                return BadRequest("Invalid request. ");

            var response = await _mediator.Send(request);
            return Ok(response);
        }

        [HttpPost("AirtelCMSTransactionEnquiry")]
        public async Task<IActionResult> AirtelCMSTransactionEnquiry([FromBody] AirtelCMSTransactionEnquiryRequest request)
        {
            if (request == null)
                return BadRequest("Invalid request. ");

            var response = await _mediator.Send(request);
            return Ok(response);
        }

        /// <summary>
        /// The route template keeps its spaces and parentheses, so clients must percent-encode them
        /// in the URL.
        /// </summary>
        [HttpPost("Main Balance(Credit Balance)")]
        public async Task<IActionResult> CreditBalance([FromBody]  CreditBalanceRequest request)
        {
            // The handler's result is already JSON text. Content writes it verbatim, whereas Ok
            // would serialize it again as a quoted string.
            var json = await _mediator.Send(request);
            return Content(json, "application/json");
        }
    }
}
