/*
 * Follows the same upload flow as for products. The files are saved against the project id, then
 * the project's full image list is reloaded and only entries whose IsMain is false are returned.
 */
using Microsoft.AspNetCore.Mvc;
using ZalveNix.Service.ProjectImagesService;

namespace ElsaVia.Api.Controllers.Project
{
    [Route("api/[controller]")]
    [ApiController]
    public class ProjectImagesController : ControllerBase
    {
        private readonly IProjectImageService _projectImageService;

        public ProjectImagesController(IProjectImageService projectImageService)
        {
            _projectImageService = projectImageService;
        }

        [HttpPost("{id}")]
        public async Task<IActionResult> AddImages(int id, List<IFormFile> images, CancellationToken ct)
        {
            await _projectImageService.CreateForProjectAsync(images,id, ct);
            var projectImages = await _projectImageService.GetByProjectIdAsync(id, ct);
            return Ok(projectImages.Where(x=>!x.IsMain).ToList());
        }
    }
}
