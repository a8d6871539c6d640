/*
 * Offers three POST endpoints under api/InsurancePremium, for bill details, bill payment and
 * premium status. Each sends its body through MediatR and returns the handler's result as 200 OK.
 */
using MediatR;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using PELNODEX.Contract.Requests.InsurancePremium;
using PELNODEX.Contract.Responses.InsurancePremiun;


namespace PELNODEX.API.Controllers
{
    [Route("api/[controller]")]
    [ApiController]
    public class InsurancePremiumController : ControllerBase
    {
        private readonly IMediator _mediator;

        public InsurancePremiumController(IMediator mediator)
        {
            _mediator = mediator;
        }

        /// <summary>
        /// No exceptions are caught here, so handler failures propagate to the framework's
        /// pipeline; the same holds for the other two actions.
        /// </summary>
        [HttpPost("GetPremiumBillDetails")]
        public async Task<IActionResult> GetPremiumBillDetailsAsync([FromBody] GetInsuranceBillDetailsRequest request)
        {
            if (request == null)
            {
                return BadRequest("Invalid request. ");
            }

            var response = await _mediator.Send(request);
            return Ok(response);

        }

        /// <summary>
        /// Reuses the name GetPremiumBillDetailsAsync as an overload; the PayInsurancePremiumBill
        /// route and the PayInsuranceBillRequest type make this the payment action.
        /// </summary>
        [HttpPost("PayInsurancePremiumBill")]
        public async Task<IActionResult> GetPremiumBillDetailsAsync([FromBody] PayInsuranceBillRequest request)
        {
            if (request == null)
            {
                return BadRequest("Invalid request. ");
            }

            var response = await _mediator.Send(request);
            return Ok(response);

        }


        /// <summary>
        /// The shape of the response is decided entirely by whichever handler MediatR resolves for
        /// GetInsurancePremiumStatusRequest.
        /// </summary>
        [HttpPost("GetInsurancePremiumStatus")]
        public async Task<IActionResult> GetInsurancePremiumStatusAsync([FromBody] GetInsurancePremiumStatusRequest request)
        {
            if (request == null)
            {
                return BadRequest("Invalid request. ");
            }

            var response = await _mediator.Send(request);
            return Ok(response);

        }




    }



}
