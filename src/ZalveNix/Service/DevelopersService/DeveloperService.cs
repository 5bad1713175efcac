/*
 * Lists, reads, creates and updates developers, reusing the shared name search, duplicate check
 * and drop-down helpers. Create and update both end in SaveAsync. It refuses a Name held by
 * another developer, maps the form onto the entity, stores any uploaded picture and saves.
 * Failures return a DeveloperDetailsDto holding only ErrorMessage.
 */
using ZalveNix.Domain.Developers;
using ZalveNix.Domain.StorageFiles;
using ZalveNix.Service.DevelopersService.DTO;

namespace ZalveNix.Service.DevelopersService
{
    public interface IDeveloperService
    {
        Task<List<DeveloperLite>> GetLiteAsync(SearchDeveloper dto, CancellationToken ct);
        Task<DeveloperDetailsDto> GetAsync(int id, CancellationToken ct);
        Task<List<DropDownDto>> GetDropDownAsync(CancellationToken ct);
        Task<DeveloperDetailsDto> CreateDeveloperAsync(CreateUpdateDeveloperDto dto, CancellationToken ct);
        Task<DeveloperDetailsDto> UpdateDeveloperAsync(CreateUpdateDeveloperDto dto, CancellationToken ct);
    }

    public class DeveloperService : ServiceBase, IDeveloperService
    {
        public DeveloperService(ApplicationDbContext context, IMapper mapper) : base(context, mapper)
        {
        }

        public Task<List<DeveloperLite>> GetLiteAsync(SearchDeveloper dto, CancellationToken ct)
            => _mapper.ProjectTo<DeveloperLite>(_context.Developers.Search(dto.Name).OrderBy(x => x.DesplayOrder)).ToListAsync(ct);

        public Task<DeveloperDetailsDto> GetAsync(int id, CancellationToken ct)
            => _mapper.ProjectTo<DeveloperDetailsDto>(_context.Developers.Where(x => x.Id == id)).FirstOrDefaultAsync(ct);

        public Task<List<DropDownDto>> GetDropDownAsync(CancellationToken ct)
            => _context.Developers.ToDropDownAsync(ct);

        public Task<DeveloperDetailsDto> CreateDeveloperAsync(CreateUpdateDeveloperDto dto, CancellationToken ct)
            => SaveAsync(_context.Developers.Add(new Developer()).Entity, dto, ct);

        public async Task<DeveloperDetailsDto> UpdateDeveloperAsync(CreateUpdateDeveloperDto dto, CancellationToken ct)
        {
            // StorageFile is loaded so that SaveAsync overwrites the existing picture row. If it
            // were not loaded it would be null, and a second storage row would be created.
            var developer = await _context.Developers.Include(x => x.StorageFile).FirstOrDefaultAsync(x => x.Id == dto.Id, ct);
            if (developer == null)
                return new DeveloperDetailsDto { ErrorMessage = "Developer not found" };
            return await SaveAsync(developer, dto, ct);
        }

        private async Task<DeveloperDetailsDto> SaveAsync(Developer developer, CreateUpdateDeveloperDto dto, CancellationToken ct)
        {
            if (await _context.Developers.NameTakenAsync(dto.Name, developer.Id, ct))
                return new DeveloperDetailsDto { ErrorMessage = "Developer already exists" };
            _mapper.Map(dto, developer);
            if (dto.Picture != null)
                (developer.StorageFile ??= new StorageFile()).ImageInBytes = await dto.Picture.ReadBytesAsync(ct);
            await _context.SaveChangesAsync(ct);
            return _mapper.Map<DeveloperDetailsDto>(developer);
        }
    }
}
