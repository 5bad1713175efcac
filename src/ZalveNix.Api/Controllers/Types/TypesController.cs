/*
 * Anonymous endpoints over the type service: detail, POST search, create, update, delete and a
 * drop-down list. Detail, create and update map a non-empty MessageError to a 400, while search,
 * delete and drop-down return whatever the service gives. Update takes the type's identity from
 * the DTO rather than from the route.
 */
using Castle.Core.Internal;
using Microsoft.AspNetCore.Mvc;
using ZalveNix.Service.TypesServices;
using ZalveNix.Service.TypesServices.Dto;

namespace ElsaVia.Api.Controllers.Types
{
    [Route("api/[controller]")]
    [ApiController]
    public class TypesController : ControllerBase
    {
        private readonly ITypeService _typeService;

        public TypesController(ITypeService typeService)
        {
            _typeService= typeService;
        }

        [HttpGet("{id}")]
        public async Task<IActionResult> GetByIdAsync(int id,CancellationToken ct)
        {
           var result=await _typeService.GetTypeDetail(id, ct);
            // Errors surface as a 400 carrying the service's message; this handler never produces
            // a 404 itself.
            if(!result.MessageError.IsNullOrEmpty())
                return BadRequest(result.MessageError);
            return Ok(result );
        }

        [HttpPost("lite")]
        public async Task<IActionResult> GetLiteAsync(TypeSearchDto search,CancellationToken ct)
        {
            var result=await _typeService.GetTypesLiteAsync(search, ct);
            return Ok(result);

        }

        [HttpPost]
        public async Task<IActionResult> CreateAsync(TypeCreateUpdateDto dto, CancellationToken ct)
        {
            var result=await _typeService.CreateAsync(dto, ct);
            if (!result.MessageError.IsNullOrEmpty())
                return BadRequest(result.MessageError);
            return Ok(result);
        }

        [HttpPut]
        public async Task<IActionResult> UpdateAsync(TypeCreateUpdateDto dto, CancellationToken ct)
        {
            var result = await _typeService.UpdateAsync(dto, ct);
            if (!result.MessageError.IsNullOrEmpty())
                return BadRequest(result.MessageError);
            return Ok(result);
        }

        [HttpDelete("{id}")]
        public async Task<IActionResult> DeleteAsync(int id, CancellationToken ct)
        {
            // The delete is awaited and then a bodiless 200 is returned; only an exception thrown
            // by the service changes that status.
            await _typeService.DeleteAsync(id, ct);
            return Ok();
        }
        [HttpGet("dropdown")]
        public async Task<IActionResult> GetDropDown(CancellationToken ct)
        {
            var result = await _typeService.GetDropDownList(ct);
            return Ok(result);
        }


    }
}
