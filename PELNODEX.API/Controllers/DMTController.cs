/*
 * Exposes money-transfer operations as HTTP POST endpoints under api/DMT, and each one takes a
 * JSON body bound to its own request contract. Every action follows the same path: it rejects a
 * null body with 400, hands the request to MediatR, and wraps whatever the handler returns in a
 * 200 response. The controller keeps no state between calls beyond the injected mediator. Any
 * order between steps, such as sending an OTP and then running the transaction, is therefore left
 * to callers and handlers.
 */
using PELNODEX.Contract.Requests.DMT;
using PELNODEX.Contract.Responses.DMT;
using MediatR;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Cors;
using System;
using System.Threading.Tasks;
using System.Net.Http;



namespace PELNODEX.API.Controllers
{
    /// <summary>
    /// The [controller] token takes the class name minus the Controller suffix, so the base path is
    /// api/DMT. [ApiController] adds automatic 400 responses for invalid model state before an
    /// action body runs.
    /// </summary>
    [Route("api/[controller]")]
    [ApiController]
    public class DMTController : ControllerBase
    {
        /// <summary>
        /// This is the only dependency. MediatR routes each request type to the handler registered
        /// for it, and the response type comes from the request's IRequest declaration.
        /// </summary>
        private readonly IMediator _mediator;

        /// <summary>
        /// Supplied by dependency injection, which needs MediatR and its handlers registered at
        /// startup.
        /// </summary>
        public DMTController(IMediator mediator)
        {
            this._mediator = mediator;
        }

        /// <summary>
        /// The URL segment comes from this template string, not the method name, so renaming the
        /// method leaves the endpoint unchanged.
        /// </summary>
        [HttpPost("DMTQueryRemitter")]
        public async Task<IActionResult> DMTQueryRemitter([FromBody] DMTQueryRemitterRequest request)
        {
            // Guards against a body that binds to null by returning a plain-text 400 without
            // reaching any handler.
            if (request == null)
            {
                return BadRequest("Invalid request. " );
            }

            // There is no try/catch here, so an exception thrown by the handler propagates to the
            // ASP.NET Core pipeline rather than becoming a response body.
            DMTQueryRemitterResponse apiResponse = await _mediator.Send(request);
            // Status 200 is returned whatever the handler reported, so a business failure can only
            // be seen in the content of the response object.
            return Ok(apiResponse);
        }

        [HttpPost("DMTRemitterAadharVerify")]
        public async Task<IActionResult> DMTRemitterAadharVerify([FromBody] DMTRemitterAadharVerifyRequest request)
        {
            if (request == null)
            {
                return BadRequest("Invalid request. " );
            }

            DMTRemitterAadharVerifyResponse apiResponse = await _mediator.Send(request);
            return Ok(apiResponse);
        }

        /// <summary>
        /// Clients must call this exact template string, which differs from the method name.
        /// Changing it moves the endpoint for existing callers.
        /// </summary>
        [HttpPost("DMTRegisterRemitte")]
        public async Task<IActionResult> DMTRegisterRemitte([FromBody]  DMTRegisterRemitterRequest request)
        {
            if (request == null)
            {
                return BadRequest("Invalid request. " );
            }

            DMTRegisterRemitterResponse apiResponse = await _mediator.Send(request);
            return Ok(apiResponse);
        }

        /// <summary>
        /// This template has no DMT prefix although the method name does, so the path is
        /// api/DMT/RegisterBeneficiary.
        /// </summary>
        [HttpPost("RegisterBeneficiary")]
        public async Task<IActionResult> DMTRegisterBeneficiary([FromBody]  DMTRegisterBeneficiaryRequest request)
        {
            if (request == null)
            {
                return BadRequest("Invalid request. " );
            }

            DMTRegisterBeneficiaryResponse apiResponse = await _mediator.Send(request);
            return Ok(apiResponse);
        }

        [HttpPost("DeleteBeneficiary")]
        public async Task<IActionResult> DeleteBeneficiary([FromBody]  DMTDeleteBeneficiaryRequest request)
        {
            if (request == null)
            {
                return BadRequest("Invalid request. " );
            }

            DMTDeleteBeneficiaryResponse apiResponse = await _mediator.Send(request);
            return Ok(apiResponse);
        }

        [HttpPost("FetchBeneficiary")]
        public async Task<IActionResult> FetchBeneficiary([FromBody]  DMTFetchBeneficiaryRequest request)
        {
            if (request == null)
            {
                return BadRequest("Invalid request. " );
            }

            DMTFetchBeneficiaryResponse apiResponse = await _mediator.Send(request);
            return Ok(apiResponse);
        }


        [HttpPost("FetchBeneficiarybybeneid")]
        public async Task<IActionResult> FetchBeneficiarybybeneid([FromBody]  DMTFetchBeneficiarybybeneidRequest request)
        {
            if (request == null)
            {
                return BadRequest("Invalid request. " );
            }

            DMTFetchBeneficiarybybeneidResponse apiResponse = await _mediator.Send(request);
            return Ok(apiResponse);
        }

        [HttpPost("DMTPennyDrop")]
        public async Task<IActionResult> DMTPennyDrop([FromBody]  DMTPennyDropRequest request)
        {
            if (request == null)
            {
                return BadRequest("Invalid request. " );
            }

            DMTPennyDropResponse apiResponse = await _mediator.Send(request);
            return Ok(apiResponse);
        }

        /// <summary>
        /// Sending the OTP and executing the transaction are separate requests. Whatever ties them
        /// together travels in the request data or lives in the handlers, because this controller
        /// holds nothing between calls.
        /// </summary>
        [HttpPost("DMTTransactionsendotp")]
        public async Task<IActionResult> DMTTransactionsendotp([FromBody]  DMTTransactionsendotpRequest request)
        {
            if (request == null)
            {
                return BadRequest("Invalid request. " );
            }

            DMTTransactionsendotpResponse apiResponse = await _mediator.Send(request);
            return Ok(apiResponse);
        }


        [HttpPost("DMTTransaction")]
        public async Task<IActionResult> DMTTransaction([FromBody]  DMTTransactionRequest request)
        {
            if (request == null)
            {
                return BadRequest("Invalid request. " );
            }

            DMTTransactionResponse apiResponse = await _mediator.Send(request);
            return Ok(apiResponse);
        }

        [HttpPost("DMTTransactionStatus")]
        public async Task<IActionResult> DMTTransactionStatus([FromBody]  DMTTransactionStatusRequest request)
        {
            if (request == null)
            {
                return BadRequest("Invalid request. " );
            }

            DMTTransactionStatusResponse apiResponse = await _mediator.Send(request);
            return Ok(apiResponse);
        }

        [HttpPost("DMTRefundOTP")]
        public async Task<IActionResult> DMTRefundOTP([FromBody]  DMTRefundOTPRequest request)
        {
            if (request == null)
            {
                return BadRequest("Invalid request. "  );
            }

            DMTRefundOTPResponse apiResponse = await _mediator.Send(request);
            return Ok(apiResponse);
        }

        [HttpPost("DMTClaimRefund")]
        public async Task<IActionResult> DMTClaimRefund([FromBody]  DMTClaimRefundRequest request)
        {
            if (request == null)
            {
                return BadRequest("Invalid request. " );
            }

            DMTClaimRefundResponse apiResponse = await _mediator.Send(request);
            return Ok(apiResponse);
        }

    }
}
