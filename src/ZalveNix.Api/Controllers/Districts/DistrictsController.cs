/*
 * Wraps the district service in anonymous CRUD-style endpoints. The list is fetched by POST with a
 * search DTO in the body, and create sits at POST Create so it does not clash with that list
 * route. Update takes the id from the route and the fields from the body. Create and update
 * results carry MessageError, which becomes a 400 when non-empty.
 */
using Castle.Core.Internal;
using Microsoft.AspNetCore.Mvc;
using ZalveNix.Service.DistrictsServices;
using ZalveNix.Service.DistrictsServices.Dto;

namespace ElsaVia.Api.Controllers.Districts
{
    [Route("api/[controller]")]
    [ApiController]
    public class DistrictsController : ControllerBase
    {
        private readonly IDistrictService _districtService;

        public DistrictsController(IDistrictService districtService)
        {
            _districtService = districtService;
        }

        [HttpPost]
        public async Task<IActionResult> GetAllAsync([FromBody] DistrictSearchDto dto, CancellationToken ct = default)
        {
            var result = await _districtService.GetDistrictsAsync(dto, ct);
            return Ok(result);
        }
        [HttpGet("{id}")]
        public async Task<IActionResult> GetAsync(int id, CancellationToken ct = default)
        {
            var result = await _districtService.GetByIdAsync(id, ct);
            return Ok(result);
        }

        /// <summary>
        /// With [ApiController], the complex DTO is read from the body and id from the route
        /// segment. Both go to the service, which decides what changes.
        /// </summary>
        [HttpPut("{id}")]
        public async Task<IActionResult> UpdateAsync(DistrictCreateUpdateDto dto, int id, CancellationToken ct = default)
        {
            var result = await _districtService.UpdateDistrictAsync(dto, id, ct);
            if (!result.MessageError.IsNullOrEmpty())
                return BadRequest(result.MessageError);
            return Ok(result);
        }

        [HttpPost("Create")]
        public async Task<IActionResult> CreateAsync(DistrictCreateUpdateDto dto, CancellationToken ct = default)
        {
            var result = await _districtService.CreateDistrictAsync(dto, ct);
            if (!result.MessageError.IsNullOrEmpty())
                return BadRequest(result.MessageError);
            return Ok(result);
        }

        [HttpGet("dropdown")]
        public async Task<IActionResult> GetDropDownAsync( CancellationToken ct = default)
        {
            var result = await _districtService.GetDropDownAsync(ct);
            return Ok(result);
        }

    }
}
