/*
 * Finishing lookups built on LookupService with the label Finishing, so errors read "Finishing not
 * found" or "Finishing already exists". Each interface method either forwards to the base under a
 * finishing-specific name or is met directly by an inherited public method, as GetByIdAsync and
 * GetDropDownAsync are.
 */
using ZalveNix.Domain.Finishings;
using ZalveNix.Service.FinishingsServices.dtos;

namespace ZalveNix.Service.FinishingsServices
{
    public interface IFinishingsService
    {
        Task<List<FinishingCreateUpdateDto>> GetFinishingsAsync(FinishingSearchDto dto, CancellationToken ct);
        Task<FinishingCreateUpdateDto> GetByIdAsync(int id, CancellationToken ct);
        Task<FinishingCreateUpdateDto> UpdateFinishingAsync(FinishingCreateUpdateDto dto, int id, CancellationToken ct);
        Task<FinishingCreateUpdateDto> CreateFinishingAsync(FinishingCreateUpdateDto dto, CancellationToken ct);
        Task<List<DropDownDto>> GetDropDownAsync(CancellationToken ct);
    }

    public class FinishingsService : LookupService<Finishing, FinishingCreateUpdateDto>, IFinishingsService
    {
        public FinishingsService(ApplicationDbContext context, IMapper mapper) : base(context, mapper, "Finishing")
        {
        }

        public Task<List<FinishingCreateUpdateDto>> GetFinishingsAsync(FinishingSearchDto dto, CancellationToken ct)
            => SearchAsync(dto.Name, ct);

        public Task<FinishingCreateUpdateDto> UpdateFinishingAsync(FinishingCreateUpdateDto dto, int id, CancellationToken ct)
            => UpdateAsync(dto, id, ct);

        public Task<FinishingCreateUpdateDto> CreateFinishingAsync(FinishingCreateUpdateDto dto, CancellationToken ct)
            => CreateAsync(dto, ct);
    }
}
