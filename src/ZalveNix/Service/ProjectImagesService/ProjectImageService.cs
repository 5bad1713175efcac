/*
 * Adds uploaded images to a project and lists a project's images. Each upload becomes its own
 * ProjectImage with a new StorageFile, and the whole batch is saved in one SaveChangesAsync call.
 */
using Microsoft.AspNetCore.Http;
using ZalveNix.Domain.ProjectImages;
using ZalveNix.Domain.StorageFiles;
using ZalveNix.Service.ProjectImagesService.Dto;

namespace ZalveNix.Service.ProjectImagesService
{
    public interface IProjectImageService
    {
        Task CreateForProjectAsync(List<IFormFile> images, int projectId, CancellationToken ct);
        Task<List<ProjectImageDto>> GetByProjectIdAsync(int projectId, CancellationToken ct);
    }

    public class ProjectImageService : ServiceBase, IProjectImageService
    {
        public ProjectImageService(ApplicationDbContext context, IMapper mapper) : base(context, mapper)
        {
        }

        public async Task CreateForProjectAsync(List<IFormFile> images, int projectId, CancellationToken ct)
        {
            // Files are read one after another, and IsMain stays false on every image added here.
            foreach (var image in images)
                _context.ProjectImages.Add(new ProjectImage { ProjectId = projectId, StorageFile = new StorageFile { ImageInBytes = await image.ReadBytesAsync(ct) } });
            await _context.SaveChangesAsync(ct);
        }

        public Task<List<ProjectImageDto>> GetByProjectIdAsync(int projectId, CancellationToken ct)
            => _mapper.ProjectTo<ProjectImageDto>(_context.ProjectImages.Where(x => x.ProjectId == projectId)).ToListAsync(ct);
    }
}
