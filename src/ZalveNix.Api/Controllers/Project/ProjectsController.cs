/*
 * Class-level [Authorize] puts every project endpoint, including search and the drop-down, behind
 * authentication. Create and update add the caller's id from the fourth claim and map a non-empty
 * MessageError to a 400. A null project on GET by id yields a 404.
 */
using Castle.Core.Internal;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using ZalveNix.Service.ProjectsService;
using ZalveNix.Service.ProjectsService.Dto;

namespace ElsaVia.Api.Controllers.Project
{
    [Route("api/[controller]")]
    [ApiController]  
    [Authorize]
    public class ProjectsController : ControllerBase
    {
        private readonly IProjectService _projectService;

        public ProjectsController(IProjectService projectService)
        {
            _projectService = projectService;
        }
        [HttpPost("lite")]
        public async Task<IActionResult> GetProjectLiteAsync(SearchProject search, CancellationToken ct = default)
        {
            var result = await _projectService.GetAllAsync(search, ct);
            return Ok(result);
        }
        [HttpGet("{id}")]
        public async Task<IActionResult> GetProjectAsync(int id, CancellationToken ct = default)
        {
            var result = await _projectService.GetProjectAsync(id, ct);
            // A null result from the service is the not-found signal; this is the only endpoint
            // here that answers 404.
            if (result == null)
                return NotFound();
            return Ok(result);
        }
        [HttpPut("publish/{id}")]
        public async Task<IActionResult> PublishAsync(int id, CancellationToken ct = default)
        {
             // The reply is a bare 200 with no body, so a caller must re-read the project to learn
             // its published state after this call.
             await _projectService.PublishAndUnpublishAsync(id, ct);
            return Ok();
        } 

           [HttpPost]
        public async Task<IActionResult> CreateAsync([FromForm] ProjectCreateUpdateDto dto, CancellationToken ct = default)
        {
            // Takes index 3 of the claims array as the user id, so this depends on a fixed claim
            // order and throws when fewer than four claims exist.
            var userId = User.Claims.ToArray()[3].Value; 
            var result = await _projectService.CreateAsync(dto, userId,ct);
            if (!result.MessageError.IsNullOrEmpty())
                return BadRequest(result.MessageError);
            return Ok(result);
        }

        [HttpPut]
        public async Task<IActionResult> UpdateAsync([FromForm] ProjectCreateUpdateDto dto, CancellationToken ct = default)
        {
            var userId = User.Claims.ToArray()[3].Value;
            var result = await _projectService.UpdateAsync(dto, userId, ct);
            if (!result.MessageError.IsNullOrEmpty())
                return BadRequest(result.MessageError);
            return Ok(result);
        }
        [HttpGet("dropDown")]
        public async Task<IActionResult> GetDropDownAsync(CancellationToken ct=default)
        {
            var result = await _projectService.GetDropDownItemsAsync(ct);
            return Ok(result);
        }

    }
}
