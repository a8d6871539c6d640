/*
 * Exposes two POST endpoints under api/FinoMATM that pass the bound request body to MediatR and
 * wrap whatever the handler returns in a 200 OK; the controller keeps no state beyond the injected
 * mediator.
 */
using MediatR;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using System;
using System.Net.Http;
using System.Threading.Tasks;
using PELNODEX.Contract.Requests.FinoMATM;
using PELNODEX.Contract.Responses.FinoMATM;
using System.Text.Json;
using System.Net.Http.Headers;

namespace PELNODEX.API.Controllers
{
    [ApiController]
    [Route("api/FinoMATM")]
    public class FinoMATM : ControllerBase
    {
        private readonly IMediator _mediator;

        public FinoMATM(IMediator mediator)
        {
            _mediator = mediator;
        }

        /// <summary>
        /// Both actions share one method name as overloads; the route template, not the method
        /// name, selects which one runs.
        /// </summary>
        [HttpPost("MatmFINOThreeWay")]
        public async Task<IActionResult> EncryptAndSendRequestAsync([FromBody] MatmFINOThreeWayRequest request)
        {
            // A null body yields 400 with a fixed message before any handler is reached.
            if (request == null)
            {
                return BadRequest("Invalid request data");
            }
            var response = await _mediator.Send(request);
            return Ok(response);
        }


        [HttpPost("MatmFINOWithdrawStatus")]
        public async Task<IActionResult> EncryptAndSendRequestAsync([FromBody] MatmFINOWithdrawStatusRequest request)
        {
            if (request == null)
            {
                return BadRequest("Invalid request data");
            }
            var response = await _mediator.Send(request);
            return Ok(response);
        }


    }
}
