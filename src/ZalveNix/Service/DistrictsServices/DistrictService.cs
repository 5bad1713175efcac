/*
 * District lookups built on LookupService with the label District, so errors read "District not
 * found" or "District already exists". Each interface method either forwards to the base under a
 * district-specific name or is met directly by an inherited public method, as GetByIdAsync and
 * GetDropDownAsync are.
 */
using ZalveNix.Domain.Districts;
using ZalveNix.Service.DistrictsServices.Dto;

namespace ZalveNix.Service.DistrictsServices
{
    public interface IDistrictService
    {
        Task<List<DistrictCreateUpdateDto>> GetDistrictsAsync(DistrictSearchDto dto, CancellationToken ct);
        Task<DistrictCreateUpdateDto> GetByIdAsync(int id, CancellationToken ct);
        Task<DistrictCreateUpdateDto> UpdateDistrictAsync(DistrictCreateUpdateDto dto, int id, CancellationToken ct);
        Task<DistrictCreateUpdateDto> CreateDistrictAsync(DistrictCreateUpdateDto dto, CancellationToken ct);
        Task<List<DropDownDto>> GetDropDownAsync(CancellationToken ct);
    }

    public class DistrictService : LookupService<District, DistrictCreateUpdateDto>, IDistrictService
    {
        public DistrictService(ApplicationDbContext context, IMapper mapper) : base(context, mapper, "District")
        {
        }

        public Task<List<DistrictCreateUpdateDto>> GetDistrictsAsync(DistrictSearchDto dto, CancellationToken ct)
            => SearchAsync(dto.Name, ct);

        public Task<DistrictCreateUpdateDto> UpdateDistrictAsync(DistrictCreateUpdateDto dto, int id, CancellationToken ct)
            => UpdateAsync(dto, id, ct);

        public Task<DistrictCreateUpdateDto> CreateDistrictAsync(DistrictCreateUpdateDto dto, CancellationToken ct)
            => CreateAsync(dto, ct);
    }
}
