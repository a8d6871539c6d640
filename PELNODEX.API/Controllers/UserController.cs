/*
 * Routes user, tenant and location lookups, plus user creation and updates, to MediatR handlers.
 * Route segments, query values and headers are copied into request objects. Most actions return
 * the handler's result as 200 OK with no error handling of their own. ValidateUser and
 * AddUpdateUser catch exceptions, log them through the injected logger and map them to 401 or 500
 * responses. CreateUser depends on GetUserDetailsByIdAsync by name to build the Location header of
 * its 201 response.
 */
using PELNODEX.Contract.Requests.Common;
using PELNODEX.Contract.Requests.User;
using PELNODEX.Contract.Responses.BusBooking;
using PELNODEX.Contract.Responses.User;
using PELNODEX.Contract.Users.Commands;
using MediatR;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;
using System.Threading.Tasks;

namespace PELNODEX.API.Controllers
{
    [Route("api/[controller]")]
    [ApiController]
    public class UserController : ControllerBase
    {
        private readonly IMediator _mediator;
        private readonly ILogger<UserController> _logger;

        public UserController(IMediator mediator, ILogger<UserController> logger)
        {
            _mediator = mediator;
            _logger = logger;
        }


        /// <summary>
        /// The email comes from the URL path and the password from a request header named Password;
        /// both are copied into GetUserRequest.
        /// </summary>
        [HttpGet("UserDetails/{EmailId}")]
        public async Task<IActionResult> GetUserById(string EmailId, [FromHeader] string Password)
        {
            var response = await _mediator.Send(new GetUserRequest { UserEmail = EmailId, Password = Password });
            return Ok(response);
        }
        [HttpPost("ValidateUser")]
        public async Task<IActionResult> ValidateUser([FromBody] ValidateUserRequest request)
        {
            // An UnauthorizedAccessException from the handler becomes a 401 carrying its message;
            // any other exception is logged with the email and hidden behind a generic 500 body.
            try
            {
                var response = await _mediator.Send(request);
                return Ok(response);
            }
            catch (UnauthorizedAccessException ex)
            {
                return Unauthorized(new { message = ex.Message });
            }
            catch (Exception ex)
            {
                // The email is passed as a structured log property rather than interpolated into
                // the message text.
                _logger.LogError(ex, "An error occurred while validating user: {Email}", request.UserEmail);
                return StatusCode(StatusCodes.Status500InternalServerError, new { message = "Internal server error" });
            }
        }



        [HttpGet("UserService/{tenantId}/{userId}")]
        public async Task<IActionResult> GetUserServices(int tenantId, int userId)
        {
            var response = await _mediator.Send(new GetListRequest
            {
                TenantId = tenantId,
                UserId = userId
            });

            return Ok(response);
        }

        /// <summary>
        /// Only the tenant is passed; no user id narrows the list.
        /// </summary>
        [HttpGet("GetUserList/{TenantId}")]
        public async Task<IActionResult> GetUserList(int TenantId)
        {
            var response = await _mediator.Send(new GetUserListRequest()
            {
                TenantId = TenantId,

            });

            return Ok(response);
        }

        [HttpGet("UserOutlet/{tenantId}/{userId}")]
        public async Task<IActionResult> GetUserOutlets(int tenantId, int userId)
        {
            var request = new GetUserOutletRequest
            {
                TenantId = tenantId,
                UserId = userId
            };

            var response = await _mediator.Send(request);
            return Ok(response);
        }

        /// <summary>
        /// Keyed by user only, with no tenant segment, unlike the neighbouring routes.
        /// </summary>
        [HttpGet("GetUserServiceCounts/{UserId}")]
        public async Task<IActionResult> GetUserServiceCounts(int UserId)
        {
            var response = await _mediator.Send(new GetUserServiceCountsRequest()
            {
                UserId = UserId,

            });

            return Ok(response);
        }


        /// <summary>
        /// Sends GetSeriveListRequest, a request type distinct from the GetListRequest used by the
        /// UserService route.
        /// </summary>
        [HttpGet("ServiceList/{tenantId}/{userId}")]
        public async Task<IActionResult> GetServiceListAsync(int tenantId, int userId)
        {
            var response = await _mediator.Send(new GetSeriveListRequest()
            {
                TenantId = tenantId,
                UserId = userId,

            });

            return Ok(response);
        }


        /// <summary>
        /// ActionName keeps the Async suffix, which ASP.NET Core trims from action names by
        /// default; without it, CreatedAtAction(nameof(GetUserDetailsByIdAsync)) in CreateUser
        /// would not find this route.
        /// </summary>
        [HttpGet("UserDetailsById/{userId}")]
        [ActionName(nameof(GetUserDetailsByIdAsync))]
        public async Task<IActionResult> GetUserDetailsByIdAsync(int userId)
        {
            var response = await _mediator.Send(new GetUserDetailsByIdRequest()  { UserId = userId });
            return Ok(response);
        }

        [HttpGet("UserWalletDetails/{tenantId}/{userId}")]
        public async Task<IActionResult> GetUserWalletDetailsAsync(int tenantId, int userId)
        {
            var response = await _mediator.Send(new GetUserWalletDetailsRequest() { TenantId = tenantId, UserId = userId });
            return Ok(response);
        }

        [HttpGet("UserProfileInfo/{tenantId}/{userId}")]
        public async Task<IActionResult> GetProfileInfoAsync(int tenantId, int userId)
        {
            var response = await _mediator.Send(new GetUserProfileRequest() { TenantId = tenantId, UserId = userId });
            return Ok(response);
        }

        [HttpGet("UserTransactionDetails/{tenantId}/{userId}")]
        public async Task<IActionResult> GetUserTransactionDetailsAsync(int tenantId, int userId)
        {
            var response = await _mediator.Send(new GetUserTransactionDetailsRequest() { TenantId = tenantId, UserId = userId });
            return Ok(response);
        }

        /// <summary>
        /// GetState and GetDistributor take no input and send empty requests.
        /// </summary>
        [HttpGet("GetState")]
        public async Task<IActionResult> GetState()
        {
            var response = await _mediator.Send(new GetStateRequest() {  });
            return Ok(response);
        }
        /// <summary>
        /// stateid is not in the route template, so it binds from the query string, e.g.
        /// GetDistrict?stateid=5; if it is absent it defaults to 0.
        /// </summary>
        [HttpGet("GetDistrict")]
        public async Task<IActionResult> GetDistrict(int stateid)
        {
            var response = await _mediator.Send(new GetDistrictRequest() { stateid = stateid });
            return Ok(response);
        }
        [HttpGet("GetDistributor")]
        public async Task<IActionResult> GetDistributor()
        {
            var response = await _mediator.Send(new GetDistributorRequest() { });
            return Ok(response);
        }



        /// <summary>
        /// The handler returns the new user's integer id; the 201 response body is { id } and its
        /// Location header points at UserDetailsById/{id} through GetUserDetailsByIdAsync.
        /// </summary>
        [HttpPost]
        public async Task<IActionResult> CreateUser([FromBody] CreateUserCommand command)
        {
            int id = await _mediator.Send(command);
            return CreatedAtAction(nameof(GetUserDetailsByIdAsync), new { userId = id }, new { id });
        }

        /// <summary>
        /// There is no [FromBody] here, but [ApiController] infers body binding for a complex-type
        /// parameter.
        /// </summary>
        [HttpPost("AddUpdateUser")]
        public async Task<IActionResult> AddUserInfoAsync(AddUserInfoRequest addUserInfoRequest)
        {
            try
            {
                var result = await _mediator.Send(addUserInfoRequest);
                return Ok(result);
            }
            catch (Exception ex)
            {
                // Failures are logged with the request's Email and returned as a plain-text 500,
                // unlike the JSON object body ValidateUser sends.
                _logger.LogError(ex, "An error occurred while updating user details for user with ID: {Email}", addUserInfoRequest.Email);
                return StatusCode(StatusCodes.Status500InternalServerError, "Internal Server Error");
            }

        }

    }
}
