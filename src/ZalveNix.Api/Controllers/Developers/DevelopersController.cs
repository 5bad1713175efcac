/*
 * Every endpoint requires an authenticated caller and wraps the developer service's result in an
 * HTTP response. Search uses POST so the filter travels in the body. Create and update bind
 * multipart form data, and a non-empty ErrorMessage on their result turns the reply into a 400.
 */
using Castle.Core.Internal;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using ZalveNix.Service.DevelopersService;
using ZalveNix.Service.DevelopersService.DTO;

namespace ElsaVia.Api.Controllers.Developers
{
    [Route("api/[controller]")]
    [ApiController]
    [Authorize]
    public class DevelopersController : ControllerBase
    {
        private readonly IDeveloperService _developerService;

        public DevelopersController(IDeveloperService developerService)
        {
            _developerService = developerService;
        }

        [HttpPost("lite")]
        public async Task<IActionResult> GetLiteAsync(SearchDeveloper dto, CancellationToken ct = default)
        {
            var result = await _developerService.GetLiteAsync(dto, ct);
            return Ok(result);
        }
        [HttpGet("{id}")]
        public async Task<IActionResult> GetAsync(int id, CancellationToken ct = default)
        {
            var result = await _developerService.GetAsync(id, ct);
            return Ok(result);
        }
        [HttpGet("dropdown")]
        public async Task<IActionResult> GetDropDownAsync(CancellationToken ct = default)
        {
            var result = await _developerService.GetDropDownAsync(ct);
            return Ok(result);
        }
        /// <summary>
        /// [FromForm] lets the DTO carry uploaded files alongside ordinary fields; on success the
        /// whole result object, not only its data, is returned with 200.
        /// </summary>
        [HttpPost]
        public async Task<IActionResult> CreateAsync([FromForm] CreateUpdateDeveloperDto dto, CancellationToken ct = default)
        {
            var result = await _developerService.CreateDeveloperAsync(dto,ct);
            if(!result.ErrorMessage.IsNullOrEmpty())
                return BadRequest(result.ErrorMessage);
            return Ok(result);
        }
        [HttpPut]
        public async Task<IActionResult> UpdateAsync([FromForm] CreateUpdateDeveloperDto dto, CancellationToken ct = default)
        {
            // Uses the same rule as create: a non-empty ErrorMessage yields a 400 containing only
            // that text. The route has no id, so the developer to change must be identified inside
            // the DTO.
            var result = await _developerService.UpdateDeveloperAsync(dto, ct);
            if (!result.ErrorMessage.IsNullOrEmpty())
                return BadRequest(result.ErrorMessage);
            return Ok(result);
        }
    }
}
