/*
 * Exposes digital gold and silver operations as POST endpoints under api/DigitalGoldSilver:
 * customer profile and activation, buy and sell quotes and execution, and delivery address
 * management. Each action binds its JSON body to a dedicated request type and returns 400 if that
 * binding yields null. Otherwise it sends the request through MediatR and returns the handler's
 * response with status 200. Apart from the injected mediator, no state is kept between calls.
 * Multi-step flows such as quote, validate, OTP and execute are therefore sequenced by callers and
 * handlers, not here.
 */
using PELNODEX.Contract.Requests.DigitalGoldSilver;
using PELNODEX.Contract.Responses.DigitalGoldSilver;
using MediatR;
using Microsoft.AspNetCore.Mvc;
using System.Threading.Tasks;

namespace PELNODEX.API.Controllers
{
    /// <summary>
    /// The base path resolves to api/DigitalGoldSilver from the class name. With [ApiController],
    /// the framework can answer invalid model state with 400 before any action runs.
    /// </summary>
    [Route("api/[controller]")]
    [ApiController]
    public class DigitalGoldSilverController : ControllerBase
    {
        /// <summary>
        /// Routes each request object to its registered handler, and the handler's declared result
        /// fixes the response type used in each action.
        /// </summary>
        private readonly IMediator _mediator;

        /// <summary>
        /// Injected by the container; if MediatR is not registered, resolving this controller
        /// fails.
        /// </summary>
        public DigitalGoldSilverController(IMediator mediator)
        {
            this._mediator = mediator;
        }

        /// <summary>
        /// The route uses the full DigitalGoldSilver prefix while the method name uses DGS. Clients
        /// see only the route string.
        /// </summary>
        [HttpPost("DigitalGoldSilverCustomerGetprofile")]
        public async Task<IActionResult> DGSCustomerGetprofile([FromBody] DGSCustomerGetprofileRequest request)
        {
            // Returns early, before any handler runs, so a missing body triggers no downstream
            // call.
            if (request == null)
            {
                return BadRequest("Invalid request. " );
            }

            // Handler exceptions are not caught here and propagate to the ASP.NET Core pipeline.
            DGSCustomerGetprofileResponse apiResponse = await _mediator.Send(request);
            // Success status is returned regardless of the outcome, so any failure the handler
            // reports has to be read from the response content.
            return Ok(apiResponse);
        }

        [HttpPost("DigitalGoldSilverCustomerCreate")]
        public async Task<IActionResult> DGSCustomerCreate([FromBody] DGSCustomerCreateRequest request)
        {
            if (request == null)
            {
                return BadRequest("Invalid request. " );
            }

            DGSCustomerCreateResponse apiResponse = await _mediator.Send(request);
            return Ok(apiResponse);
        }

        [HttpPost("DigitalGoldSilverCustomerBalanceGet")]
        public async Task<IActionResult> DGSCustomerBalanceGet([FromBody] DGSCustomerBalanceGetRequest request)
        {
            if (request == null)
            {
                return BadRequest("Invalid request. " );
            }

            DGSCustomerBalanceGetResponse apiResponse = await _mediator.Send(request);
            return Ok(apiResponse);
        }

        [HttpPost("DigitalGoldSilverCustomerActivation")]
        public async Task<IActionResult> DGSCustomerActivation([FromBody] DGSCustomerActivationRequest request)
        {
            if (request == null)
            {
                return BadRequest("Invalid request. " );
            }

            DGSCustomerActivationResponse apiResponse = await _mediator.Send(request);
            return Ok(apiResponse);
        }

        [HttpPost("DigitalGoldSilverCustomerDeactivation")]
        public async Task<IActionResult> DGSCustomerDeactivation([FromBody] DGSCustomerDeactivationRequest request)
        {
            if (request == null)
            {
                return BadRequest("Invalid request. " );
            }

            DGSCustomerDeactivationResponse apiResponse = await _mediator.Send(request);
            return Ok(apiResponse);
        }

        /// <summary>
        /// Unlike the other customer routes, this template uses the DGS prefix, giving the path
        /// api/DigitalGoldSilver/DGSCustomerUpdateProfile.
        /// </summary>
        [HttpPost("DGSCustomerUpdateProfile")]
        public async Task<IActionResult> DGSCustomerUpdateProfile([FromBody] DGSCustomerUpdateProfileRequest request)
        {
            if (request == null)
            {
                return BadRequest("Invalid request. " );
            }

            DGSCustomerUpdateProfileResponse apiResponse = await _mediator.Send(request);
            return Ok(apiResponse);
        }

        /// <summary>
        /// This is the first step of the buy flow. The controller does not keep the quote, so any
        /// link to the validate, OTP and execute steps has to come from their request bodies or
        /// from the handlers.
        /// </summary>
        [HttpPost("BuyGoldSilverGetQuotation")]
        public async Task<IActionResult> BuyGoldSilverGetQuotation([FromBody]  BuyGoldSilverGetQuotationRequest request)
        {
            if (request == null)
            {
                return BadRequest("Invalid request. " );
            }

            BuyGoldSilverGetQuotationResponse apiResponse = await _mediator.Send(request);
            return Ok(apiResponse);
        }

        [HttpPost("BuyGoldSilverValidateQuote")]
        public async Task<IActionResult> BuyGoldSilverValidateQuote([FromBody]  BuyGoldSilverValidateQuoteRequest request)
        {
            if (request == null)
            {
                return BadRequest("Invalid request. " );
            }

            BuyGoldSilverValidateQuoteResponse apiResponse = await _mediator.Send(request);
            return Ok(apiResponse);
        }

        [HttpPost("BuyGoldSilverSendOTP")]
        public async Task<IActionResult> BuyGoldSilverSendOTP([FromBody]  BuyGoldSilverSendOTPRequest request)
        {
            if (request == null)
            {
                return BadRequest("Invalid request. " );
            }

            BuyGoldSilverSendOTPResponse apiResponse = await _mediator.Send(request);
            return Ok(apiResponse);
        }

        /// <summary>
        /// Execution is a request separate from sending the OTP, and nothing in this controller
        /// checks that an OTP was sent first.
        /// </summary>
        [HttpPost("BuyGoldSilverBuyExecute")]
        public async Task<IActionResult> BuyGoldSilverBuyExecute([FromBody]  BuyGoldSilverBuyExecuteRequest request)
        {
            if (request == null)
            {
                return BadRequest("Invalid request. " );
            }

            BuyGoldSilverBuyExecuteResponse apiResponse = await _mediator.Send(request);
            return Ok(apiResponse);
        }

        [HttpPost("BuyGoldSilverTransactionStatus")]
        public async Task<IActionResult> BuyGoldSilverTransactionStatus([FromBody]  BuyGoldSilverTransactionStatusRequest request)
        {
            if (request == null)
            {
                return BadRequest("Invalid request. " );
            }

            BuyGoldSilverTransactionStatusResponse apiResponse = await _mediator.Send(request);
            return Ok(apiResponse);
        }

        /// <summary>
        /// The sell side has only a quotation endpoint followed by an execute endpoint, with no
        /// validate or OTP step in this controller.
        /// </summary>
        [HttpPost("SellGoldSilverSellQuotation")]
        public async Task<IActionResult> SellGoldSilverSellQuotation([FromBody]  SellGoldSilverSellQuotationRequest request)
        {
            if (request == null)
            {
                return BadRequest("Invalid request. " );
            }

            SellGoldSilverSellQuotationResponse apiResponse = await _mediator.Send(request);
            return Ok(apiResponse);
        }
        [HttpPost("SellGoldSilverSellExecute")]
        public async Task<IActionResult> SellGoldSilverSellExecute([FromBody] SellGoldSilverSellExecuteRequest request)
        {
            if (request == null)
            {
                return BadRequest("Invalid request. " );
            }

            SellGoldSilverSellExecuteResponse apiResponse = await _mediator.Send(request);
            return Ok(apiResponse);
        }

        /// <summary>
        /// The address endpoints share no state with the buy and sell actions here, so each call
        /// stands on its own.
        /// </summary>
        [HttpPost("GoldSilverAddressListing")]
        public async Task<IActionResult> GoldSilverAddressListing([FromBody]  GoldSilverAddressListingRequest request)
        {
            if (request == null)
            {
                return BadRequest("Invalid request. " );
            }

            GoldSilverAddressListingResponse apiResponse = await _mediator.Send(request);
            return Ok(apiResponse);
        }

        [HttpPost("GoldSilverAddAddress")]
        public async Task<IActionResult> GoldSilverAddAddress([FromBody]  GoldSilverAddAddressRequest request)
        {
            if (request == null)
            {
                return BadRequest("Invalid request. " );
            }

            GoldSilverAddAddressResponse apiResponse = await _mediator.Send(request);
            return Ok(apiResponse);
        }
       
        [HttpPost("GoldSilverUpdateAddress")]
        public async Task<IActionResult> GoldSilverUpdateAddress([FromBody] GoldSilverUpdateAddressRequest request)
        {
            if (request == null)
            {
                return BadRequest("Invalid request. " );
            }

            GoldSilverUpdateAddressResponse apiResponse = await _mediator.Send(request);
            return Ok(apiResponse);
        }

        /// <summary>
        /// The route has no id segment, so the request content and its handler decide which address
        /// is updated or deleted.
        /// </summary>
        [HttpPost("GoldSilverDeleteAddress")]
        public async Task<IActionResult> GoldSilverDeleteAddress([FromBody] GoldSilverDeleteAddressRequest request)
        {
            if (request == null)
            {
                return BadRequest("Invalid request. " );
            }

            GoldSilverDeleteAddressResponse apiResponse = await _mediator.Send(request);
            return Ok(apiResponse);
        }

    }
}
