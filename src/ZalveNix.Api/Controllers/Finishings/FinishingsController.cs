/*
 * Mirrors the district endpoints for finishings: a POST list search with the filter in the body,
 * GET by id, PUT by id, POST Create and a GET dropdown. All of them are open to anonymous callers
 * and forward to the finishings service.
 */
using Castle.Core.Internal;
using Microsoft.AspNetCore.Mvc;
using ZalveNix.Service.FinishingsServices;
using ZalveNix.Service.FinishingsServices.dtos;

namespace ElsaVia.Api.Controllers.Finishings
{
    [Route("api/[controller]")]
    [ApiController]
    public class FinishingsController : ControllerBase
    {
        private readonly IFinishingsService _finishingsService;

        public FinishingsController(IFinishingsService finishingsService)
        {
            _finishingsService = finishingsService;
        }

        [HttpPost]
        public async Task<IActionResult> GetAllAsync([FromBody] FinishingSearchDto dto, CancellationToken ct = default)
        {
            var result = await _finishingsService.GetFinishingsAsync(dto, ct);
            return Ok(result);
        }
        [HttpGet("{id}")]
        public async Task<IActionResult> GetAsync(int id, CancellationToken ct = default)
        {
            // The result is returned as it stands; unlike update and create, this endpoint does no
            // MessageError check.
            var result = await _finishingsService.GetByIdAsync(id, ct );
            return Ok(result);
        }

        [HttpPut("{id}")]
        public async Task<IActionResult> UpdateAsync(FinishingCreateUpdateDto dto,int id, CancellationToken ct = default)
        {
            var result = await _finishingsService.UpdateFinishingAsync(dto, id,ct);
            // A non-empty MessageError short-circuits to a 400 carrying only that message.
            // Otherwise the whole result object is serialized with 200.
            if (!result.MessageError.IsNullOrEmpty())
                return BadRequest(result.MessageError);
            return Ok(result);
        }

        [HttpPost("Create")]
        public async Task<IActionResult> CreateAsync(FinishingCreateUpdateDto dto,  CancellationToken ct = default)
        {
            var result = await _finishingsService.CreateFinishingAsync(dto, ct);
            if (!result.MessageError.IsNullOrEmpty())
                return BadRequest(result.MessageError);
            return Ok(result);
        }
        [HttpGet("dropdown")]
        public async Task<IActionResult> GetDropDownAsync(CancellationToken ct = default)
        {
            var result = await _finishingsService.GetDropDownAsync(ct);
            return Ok(result);
        }

    }
}
