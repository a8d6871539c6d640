/*
 * Fronts credit card and personal loan lead generation, plus credit card bill payment endpoints
 * for OTP generation, bill payment, status enquiry, refund OTP and refund claim. All of these are
 * POST actions under api/CreditCard. Each one returns 400 for a null body, and the status enquiry
 * and refund OTP actions also do so for missing string fields. Otherwise the request goes to
 * MediatR and the handler's result comes back with 200. The controller holds only the mediator, so
 * it does not enforce any order among these calls.
 */
using PELNODEX.Contract.Requests.CreditCard;
using MediatR;
using Microsoft.AspNetCore.Mvc;

namespace PELNODEX.API.Controllers
{

    [Route("api/[controller]")]
    [ApiController]
    public class CreditCardController : ControllerBase
    {
        private readonly IMediator _mediator;

        public CreditCardController(IMediator mediator)
        {
            _mediator = mediator;
        }

        [HttpPost("CreditCardLeadGeneration")]
        public async Task<IActionResult> CreditCardLeadGeneration([FromBody] CCLeadGenerationRequest request)
        {
            if (request == null)
            {
                return BadRequest("Invalid request. ");
            }

            // Lead requests are checked only for being present. Their contents reach the handler
            // unexamined.
            var result = await _mediator.Send(request);
            return Ok(result);
        }

        [HttpPost("PersonalLoanLeadGeneration")]
        public async Task<IActionResult> PersonalLoanLeadGeneration([FromBody] PLLeadGenerationRequest request)
        {
            if (request == null)
            {
                return BadRequest("Invalid request. ");
            }

            var result = await _mediator.Send(request);
            return Ok(result);
        }

        /// <summary>
        /// Clients must use the route text CreditCardPaymetGenerateOtp exactly as written, because
        /// the URL comes from this attribute and not from the method name.
        /// </summary>
        [HttpPost("CreditCardPaymetGenerateOtp")]
        public async Task<IActionResult> GetCCPayGenerateOtpAsync([FromBody] CCPayGenerateOtpRequest request)
        {
            if (request == null)
            {
                return BadRequest("Invalid request. ");
            }

            var result = await _mediator.Send(request);
            return Ok(result);
        }

        [HttpPost("CCPaymentPayBill")]
        public async Task<IActionResult> GetCCPaymentPayBillAsync([FromBody] CCPaymentPayBillRequest request)
        {
            if (request == null)
            {
                return BadRequest("Invalid request. ");
            }

            var result = await _mediator.Send(request);
            return Ok(result);
        }

        [HttpPost("CCPaymentStatusEnquiry")]
        public async Task<IActionResult> GetCCPaymentStatusEnquiryAsync([FromBody] CCPaymentStatusEnquiryRequest request)
        {
            // refid is a string here, so both null and an empty string are rejected.
            if (request == null || string.IsNullOrEmpty(request.refid))
            {
                return BadRequest("Invalid request. Ensure  'refid' are provided.");
            }

            var result = await _mediator.Send(request);
            return Ok(result);
        }

        [HttpPost("CCPaymentRefundOtp")]
        public async Task<IActionResult> GetCCPaymentRefundOtpAsync([FromBody] CCPaymentRefundOtpRequest request)
        {
            // Both ackno and refid must be non-empty. Missing either one gives 400 with the same
            // message.
            if (request == null || string.IsNullOrEmpty(request.ackno) || string.IsNullOrEmpty(request.refid))
            {
                return BadRequest("Invalid request. Ensure 'ackno' and 'refid' are provided.");
            }

            var result = await _mediator.Send(request);
            return Ok(result);
        }

        [HttpPost("CCPaymentClaimRefund")]
        public async Task<IActionResult> GetCCPaymentClaimRefundAsync([FromBody] CCPaymentClaimRefundRequest request)
        {
            // Only a null body is rejected. No field of the claim request is checked before it is
            // sent.
            if (request == null)
            {
                return BadRequest("Invalid request. ");
            }

            var result = await _mediator.Send(request);
            return Ok(result);
        }
    }
}
