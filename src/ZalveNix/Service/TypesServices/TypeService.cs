/*
 * Property-type service built on the generic LookupService, which provides lookup, search, create,
 * update and drop-down lists for PropertyType. This class mostly forwards the interface methods to
 * those base methods, passing "Type" to the base constructor. CreateAsync is not declared here and
 * comes from the base. Delete is the exception: it runs its own query.
 */
using ZalveNix.Domain.Types;
using ZalveNix.Service.TypesServices.Dto;

namespace ZalveNix.Service.TypesServices
{
    public interface ITypeService
    {
        Task<TypeCreateUpdateDto> GetTypeDetail(int id, CancellationToken ct);
        Task<List<TypeCreateUpdateDto>> GetTypesLiteAsync(TypeSearchDto search, CancellationToken ct);
        Task<TypeCreateUpdateDto> CreateAsync(TypeCreateUpdateDto dto, CancellationToken ct);
        Task<TypeCreateUpdateDto> UpdateAsync(TypeCreateUpdateDto dto, CancellationToken ct);
        Task DeleteAsync(int id, CancellationToken ct);
        Task<List<DropDownDto>> GetDropDownList(CancellationToken ct);
    }

    public class TypeService : LookupService<PropertyType, TypeCreateUpdateDto>, ITypeService
    {
        public TypeService(ApplicationDbContext context, IMapper mapper) : base(context, mapper, "Type")
        {
        }

        /// <summary>
        /// When GetByIdAsync yields null, the caller gets a DTO carrying only "Type not found".
        /// </summary>
        public async Task<TypeCreateUpdateDto> GetTypeDetail(int id, CancellationToken ct)
            => await GetByIdAsync(id, ct) ?? new TypeCreateUpdateDto { MessageError = "Type not found" };

        public Task<List<TypeCreateUpdateDto>> GetTypesLiteAsync(TypeSearchDto search, CancellationToken ct)
            => SearchAsync(search.Name, ct);

        /// <summary>
        /// Forwards to the base overload that takes the id separately, using the DTO's own Id.
        /// </summary>
        public Task<TypeCreateUpdateDto> UpdateAsync(TypeCreateUpdateDto dto, CancellationToken ct)
            => UpdateAsync(dto, dto.Id, ct);

        /// <summary>
        /// Issues one DELETE directly in the database, so a missing id deletes nothing and reports
        /// no error.
        /// </summary>
        public Task DeleteAsync(int id, CancellationToken ct)
            => _context.PropertyTypes.Where(x => x.Id == id).ExecuteDeleteAsync(ct);

        public Task<List<DropDownDto>> GetDropDownList(CancellationToken ct) => GetDropDownAsync(ct);
    }
}
