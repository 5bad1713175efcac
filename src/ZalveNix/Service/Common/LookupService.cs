/*
 * Generic create, read, update and search for NamedEntity lookups, shared by thin subclasses that
 * pass a label for error text. Create and update both go through SaveAsync, which rejects a Name
 * that another row already uses, maps the DTO onto the entity and saves. Errors come back as a new
 * TDto holding only MessageError, for example "District not found" for the label District.
 */
namespace ZalveNix.Service.Common
{
    public abstract class LookupService<TEntity, TDto> : ServiceBase where TEntity : NamedEntity, new() where TDto : LookupDto, new()
    {
        private readonly string _label;

        protected LookupService(ApplicationDbContext context, IMapper mapper, string label) : base(context, mapper)
        {
            _label = label;
        }

        public Task<List<TDto>> SearchAsync(string name, CancellationToken ct)
            => _mapper.ProjectTo<TDto>(_context.Set<TEntity>().Search(name)).ToListAsync(ct);

        public async Task<TDto> GetByIdAsync(int id, CancellationToken ct)
            => _mapper.Map<TDto>(await _context.Set<TEntity>().FindAsync([id], ct));

        public Task<TDto> CreateAsync(TDto dto, CancellationToken ct)
            => SaveAsync(_context.Add(new TEntity()).Entity, dto, ct);

        public async Task<TDto> UpdateAsync(TDto dto, int id, CancellationToken ct)
        {
            var entity = await _context.Set<TEntity>().FindAsync([id], ct);
            if (entity == null)
                return new TDto { MessageError = $"{_label} not found" };
            // Overwrites any id sent in the body, so the returned DTO carries the route id.
            dto.Id = id;
            return await SaveAsync(entity, dto, ct);
        }

        public Task<List<DropDownDto>> GetDropDownAsync(CancellationToken ct)
            => _context.Set<TEntity>().ToDropDownAsync(ct);

        private async Task<TDto> SaveAsync(TEntity entity, TDto dto, CancellationToken ct)
        {
            // Compares Name only, not NameInArabic, and excludes this entity's own id, so an
            // update that keeps its name passes.
            if (await _context.Set<TEntity>().NameTakenAsync(dto.Name, entity.Id, ct))
                return new TDto { MessageError = $"{_label} already exists" };
            _mapper.Map(dto, entity);
            await _context.SaveChangesAsync(ct);
            return _mapper.Map<TDto>(entity);
        }
    }
}
