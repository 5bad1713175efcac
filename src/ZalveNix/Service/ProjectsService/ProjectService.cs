/*
 * Reads and writes projects through the EF Core context and AutoMapper. Reads go straight from the
 * query to ProjectDto via ProjectTo, without loading entities. Create and update both end in
 * SaveAsync, which checks the developer, maps the input, sets the main image and saves once.
 * Failures come back as a ProjectDto holding only MessageError rather than as exceptions.
 */
using ZalveNix.Domain.Projects;
using ZalveNix.Service.ProjectsService.Dto;

namespace ZalveNix.Service.ProjectsService
{
    public interface IProjectService
    {
        Task<List<ProjectDto>> GetAllAsync(SearchProject search, CancellationToken ct);
        Task<ProjectDto> GetProjectAsync(int id, CancellationToken ct);
        Task PublishAndUnpublishAsync(int id, CancellationToken ct);
        Task<ProjectDto> CreateAsync(ProjectCreateUpdateDto dto, string userId, CancellationToken ct);
        Task<ProjectDto> UpdateAsync(ProjectCreateUpdateDto dto, string userId, CancellationToken ct);
        Task<List<DropDownDto>> GetDropDownItemsAsync(CancellationToken ct);
    }

    public class ProjectService : ServiceBase, IProjectService
    {
        public ProjectService(ApplicationDbContext context, IMapper mapper) : base(context, mapper)
        {
        }

        public Task<List<ProjectDto>> GetAllAsync(SearchProject search, CancellationToken ct)
            => _mapper.ProjectTo<ProjectDto>(_context.Projects.Search(search.Name)).ToListAsync(ct);

        /// <summary>
        /// Yields null when no project has this id, unlike UpdateAsync, which returns a DTO with an
        /// error message.
        /// </summary>
        public Task<ProjectDto> GetProjectAsync(int id, CancellationToken ct)
            => _mapper.ProjectTo<ProjectDto>(_context.Projects.Where(x => x.Id == id)).FirstOrDefaultAsync(ct);

        /// <summary>
        /// Runs one UPDATE that flips IsPublished in the database without the change tracker, so
        /// UpdatedBy is not touched and an unknown id simply changes zero rows.
        /// </summary>
        public Task PublishAndUnpublishAsync(int id, CancellationToken ct)
            => _context.Projects.Where(x => x.Id == id).ExecuteUpdateAsync(s => s.SetProperty(x => x.IsPublished, x => !x.IsPublished), ct);

        /// <summary>
        /// Add only marks the new entity with its creator; nothing is written until SaveAsync calls
        /// SaveChangesAsync.
        /// </summary>
        public Task<ProjectDto> CreateAsync(ProjectCreateUpdateDto dto, string userId, CancellationToken ct)
            => SaveAsync(_context.Projects.Add(new Project { CreatedBy = userId }).Entity, dto, ct);

        public async Task<ProjectDto> UpdateAsync(ProjectCreateUpdateDto dto, string userId, CancellationToken ct)
        {
            // Images and their StorageFile are loaded so that SetMainImageAsync works on the
            // project's existing image collection.
            var project = await _context.Projects.Include(x => x.Images).ThenInclude(x => x.StorageFile).FirstOrDefaultAsync(x => x.Id == dto.Id, ct);
            if (project == null)
                return new ProjectDto { MessageError = "Project not found" };
            project.UpdatedBy = userId;
            return await SaveAsync(project, dto, ct);
        }

        public Task<List<DropDownDto>> GetDropDownItemsAsync(CancellationToken ct)
            => _context.Projects.ToDropDownAsync(ct);

        /// <summary>
        /// Checks the developer before mapping so that a rejected request leaves the entity
        /// unchanged; entity and image changes then commit in a single SaveChangesAsync, and the
        /// result is mapped after saving so it carries the stored Id.
        /// </summary>
        private async Task<ProjectDto> SaveAsync(Project project, ProjectCreateUpdateDto dto, CancellationToken ct)
        {
            if (!await _context.Developers.AnyAsync(x => x.Id == dto.DeveloperId, ct))
                return new ProjectDto { MessageError = "Developer not found" };
            _mapper.Map(dto, project);
            await project.Images.SetMainImageAsync(dto.MainImage, ct);
            await _context.SaveChangesAsync(ct);
            return _mapper.Map<ProjectDto>(project);
        }
    }
}
