/*
 * Lists every currency as id and name pairs for a select list, for example the seeded 1 EGP and 2
 * USD.
 */
namespace ZalveNix.Service.CurrenciesService
{
    public interface ICurrencyService
    {
        Task<List<DropDownDto>> GetCurrencyDropDown(CancellationToken ct);
    }

    public class CurrencyService : ServiceBase, ICurrencyService
    {
        public CurrencyService(ApplicationDbContext context, IMapper mapper) : base(context, mapper)
        {
        }

        public Task<List<DropDownDto>> GetCurrencyDropDown(CancellationToken ct)
            => _context.Currencies.Select(x => new DropDownDto { Id = x.Id, Name = x.Name }).ToListAsync(ct);
    }
}
