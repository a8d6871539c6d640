/*
 * Exposes bus-booking endpoints as HTTP POST actions under api/BusBooking, each taking a JSON
 * body. Every action first rejects the body with a 400 when a required field is missing or zero.
 * Otherwise it passes the request object unchanged to MediatR, which picks the handler by the
 * request's type, and returns that handler's result wrapped in a 200. The injected mediator is the
 * only state. Nothing here requires one endpoint to be called before another, so any ordering such
 * as searching trips before blocking or booking is up to callers and handlers.
 */
using PELNODEX.Contract.Requests.BusBooking;
using MediatR;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;

namespace PELNODEX.API.Controllers
{
    [Route("api/[controller]")]
    [ApiController]
    public class BusBookingController : ControllerBase
    {
        /// <summary>
        /// Supplied by dependency injection and shared by every action. All real work goes through
        /// it.
        /// </summary>
        private readonly IMediator _mediator;

        public BusBookingController(IMediator mediator)
        {
            _mediator = mediator;
        }
        /// <summary>
        /// Retrieves the available source cities for bus booking.
        /// </summary>
        /// <param name="request">The source city request.</param>
        /// <response code="200"> Succesfully Retrived</response>
        /// <response code="400">Invalid request.</response>
        [HttpPost("GetSourceCity")]
        public async Task<IActionResult> GetSourceCity([FromBody] GetSourceCityRequest request)
        {
            // A null body gets a fixed text reply instead of reaching the mediator.
            if (request == null)
            {
                return BadRequest("Invalid request. ");
            }

            // Send resolves the handler registered for GetSourceCityRequest. Its return value is
            // passed straight to Ok, so that handler alone decides the response shape.
            var result = await _mediator.Send(request);
            return Ok(result);
        }

        [HttpPost("GetStatesData")]
        public async Task<IActionResult> GetStatesDataAsync([FromBody] GetStatesRequest request)
        {
            if (request == null)
            {
                return BadRequest("Invalid request. ");
            }

            var result = await _mediator.Send(request);
            return Ok(result);
        }

        [HttpPost("GetAvailableTrips")]
        public async Task<IActionResult> GetAvailableTrips([FromBody] GetAvailableTripsRequest request)
        {
            // An id of 0 counts as not supplied, and the date is only tested for being non-empty,
            // not for format. For example, source_id 5 with destination_id 0 and any date yields
            // 400 without calling the mediator.
            if (request == null || request.source_id == 0 || request.destination_id == 0 || string.IsNullOrEmpty(request.date_of_journey))
            {
                return BadRequest("Invalid request. Ensure 'Source' and 'Destination' are provided.");
            }

            var result = await _mediator.Send(request);
            return Ok(result);
        }

        [HttpPost("GetCurrentTripDetails")]
        public async Task<IActionResult> GetCurrentTripDetails([FromBody] GetCurrentTripDetailRequest request)
        {
            // A trip_id of 0 is treated as absent.
            if (request == null || request.trip_id == 0)
            {
                return BadRequest("Invalid request.Ensure TripId is provided");
            }
            var result = await _mediator.Send(request);
            return Ok(result);
        }
        [HttpPost("BlockBusTicket")]
        public async Task<IActionResult> BlockBusTicketAsync([FromBody] BlockBusTicketRequest request)
        {
            // Only availableTripId is gated here. No other field of the block request is checked
            // before it is sent.
            if (request == null || request.availableTripId == 0)
            {
                return BadRequest("Invalid request. Ensure Available trip is provided...");
            }
            var result = await _mediator.Send(request);
            return Ok(result);

        }
        [HttpPost("BookBusTicket")]
        public async Task<IActionResult> BookBusTicketAsync([FromBody] BookBusTicketRequest request)
        {
            // refid, with 0 meaning absent, is the only field checked before the booking request
            // is dispatched.
            if (request == null || request.refid == 0)
            {
                return BadRequest("Invalid request. Ensure RefId is provided...");
            }
            var result = await _mediator.Send(request);
            return Ok(result);

        }
        [HttpPost("GetBookedTickets")]
        public async Task<IActionResult> GetBookedTickets([FromBody] GetBookedTicketsRequest request)
        {
            // Same zero-means-missing rule as booking, but on this request type's ref_id field.
            if (request == null || request.ref_id == 0)
            {
                return BadRequest("Invalid request.Ensure Refid is provided");
            }
            var result = await _mediator.Send(request);
            return Ok(result);
        }
        [HttpPost("CheckBookedTickets")]
        public async Task<IActionResult> CheckBookedTickets([FromBody] CheckBookedTicketsRequest request)
        {
            // A ref_id of 0 short-circuits with 400 before the mediator is called.
            if(request.ref_id == 0)
            {
                return BadRequest("Invalid request.Ensure Refid is provided");
            }
            var result = await _mediator.Send(request);
            return Ok(result);
        }
        [HttpPost("GetCancelationData")]
        public async Task<IActionResult> GetCancelationData([FromBody] GetCancelationDataRequest request)
        {
            // Cancellation data is requested only for a non-zero ref_id. Whatever the handler
            // returns is sent back with 200.
            if (request.ref_id == 0)
            {
                return BadRequest("Invalid request.Ensure Refid is provided");
            }
            var result = await _mediator.Send(request);
            return Ok(result);
        }
    }
}
