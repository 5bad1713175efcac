/*
 * Exposes register and login as POST endpoints under api/authentication, since the route takes the
 * controller name without its suffix. Each request body goes to the authentication repository. A
 * non-empty MessageError becomes a 400 carrying that text, and any other result is returned with
 * 200, token included.
 */
using Castle.Core.Internal;
using Microsoft.AspNetCore.Mvc;
using ZalveNix.Core.Repositories.AuthenticationsDTOS;
using ZalveNix.Data.Repositories.Authentication;
using ZalveNix.Data.Repositories.Authentication.AuthenticationsDTOS;

namespace ElsaVia.Api.Controllers.Authentication
{
    [Route("api/[controller]")]
    [ApiController]
    public class AuthenticationController : ControllerBase
    {
        private readonly IAuthenticationRepository _authenticationRepository;

        public AuthenticationController(IAuthenticationRepository authenticationRepository)
        {
            _authenticationRepository = authenticationRepository;
        }

        [HttpPost("register")]
        public async Task<IActionResult> RegisterAsync(RegisterFormDto dto)
        {
            var result = await _authenticationRepository.RegisterAsync(dto);
            // IsNullOrEmpty is the Castle string extension, so a null or empty MessageError counts
            // as success.
            if (!result.MessageError.IsNullOrEmpty())
                return BadRequest(result.MessageError);
            return Ok(result);
        }

        [HttpPost("login")]
        public async Task<IActionResult> LoginAsync(LoginDto dto)
        {
            var result = await _authenticationRepository.LoginAsync(dto);
            // An unknown email, a wrong password and a locked-out account all reach here as the
            // same message.
            if (!result.MessageError.IsNullOrEmpty())
                return BadRequest(result.MessageError);
            return Ok(result);
        }
    }
}
