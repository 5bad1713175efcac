/*
 * Registers and signs in users with ASP.NET Identity and answers both with the same response
 * shape: user fields mapped from the stored user plus a signed JWT. Failures do not throw; they
 * return a response whose only set field is MessageError, which the controller turns into a 400.
 * Both success paths share CreateResponse, so a newly registered user gets a token without a
 * separate login.
 */
using System.IdentityModel.Tokens.Jwt;
using System.Security.Claims;
using System.Text;
using Microsoft.AspNetCore.Identity;
using Microsoft.Extensions.Configuration;
using Microsoft.IdentityModel.Tokens;
using ZalveNix.Core.Repositories.AuthenticationsDTOS;
using ZalveNix.Data.Repositories.Authentication.AuthenticationsDTOS;
using ZalveNix.Domain.Autherization;

namespace ZalveNix.Data.Repositories.Authentication
{
    public interface IAuthenticationRepository
    {
        Task<UserCreateAndUpdateResponse> RegisterAsync(RegisterFormDto dto);
        Task<UserCreateAndUpdateResponse> LoginAsync(LoginDto dto);
    }

    public class AuthenticationRepository : IAuthenticationRepository
    {
        private readonly UserManager<ApplicationUser> _userManager;
        private readonly SignInManager<ApplicationUser> _signInManager;
        private readonly IMapper _mapper;
        private readonly IConfiguration _configuration;

        public AuthenticationRepository(UserManager<ApplicationUser> userManager, SignInManager<ApplicationUser> signInManager, IMapper mapper, IConfiguration configuration)
        {
            _userManager = userManager;
            _signInManager = signInManager;
            _mapper = mapper;
            _configuration = configuration;
        }

        public async Task<UserCreateAndUpdateResponse> RegisterAsync(RegisterFormDto dto)
        {
            var user = _mapper.Map<ApplicationUser>(dto);
            // CreateAsync checks the user and password against Identity's rules and stores a hash,
            // not the password. On failure the error descriptions are joined with single spaces,
            // so two errors "A." and "B." become "A. B.".
            var result = await _userManager.CreateAsync(user, dto.Password);
            if (!result.Succeeded)
                return new UserCreateAndUpdateResponse { MessageError = string.Join(" ", result.Errors.Select(x => x.Description)) };
            return CreateResponse(user);
        }

        public async Task<UserCreateAndUpdateResponse> LoginAsync(LoginDto dto)
        {
            var user = await _userManager.FindByEmailAsync(dto.Email);
            // Passing true counts this failure toward lockout, so repeated wrong passwords can
            // lock the account, and later correct passwords then also fail here.
            if (user == null || !(await _signInManager.CheckPasswordSignInAsync(user, dto.Password, true)).Succeeded)
                return new UserCreateAndUpdateResponse { MessageError = "Email or password is incorrect" };
            return CreateResponse(user);
        }

        private UserCreateAndUpdateResponse CreateResponse(ApplicationUser user)
        {
            // Sub carries the user name, Jti a fresh GUID so no two tokens share an id, and uid
            // the Identity user id.
            Claim[] claims =
            [
                new(JwtRegisteredClaimNames.Sub, user.UserName),
                new(JwtRegisteredClaimNames.Jti, Guid.NewGuid().ToString()),
                new(JwtRegisteredClaimNames.Email, user.Email),
                new("uid", user.Id)
            ];
            // The signing key is the UTF-8 bytes of the Jwt:Key setting, and anything that
            // validates these tokens must use the same setting.
            var key = new SymmetricSecurityKey(Encoding.UTF8.GetBytes(_configuration["Jwt:Key"]));
            // The token expires one day after it is issued, measured in UTC.
            var token = new JwtSecurityToken(claims: claims, expires: DateTime.UtcNow.AddDays(1),
                signingCredentials: new SigningCredentials(key, SecurityAlgorithms.HmacSha256));
            var response = _mapper.Map<UserCreateAndUpdateResponse>(user);
            response.Token = new JwtSecurityTokenHandler().WriteToken(token);
            return response;
        }
    }
}
