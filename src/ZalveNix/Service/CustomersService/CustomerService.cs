/*
 * Registers customers with a unique email and lists all of them. RegisterAsync reports its outcome
 * as text: a message when the email is taken, or an empty string once the row is saved.
 */
using ZalveNix.Domain.Customers;
using ZalveNix.Service.CustomersService.CustomersDto;

namespace ZalveNix.Service.CustomersService
{
    public interface ICustomerService
    {
        Task<string> RegisterAsync(CustomerDto dto, CancellationToken ct);
        Task<List<CustomerDto>> GetLite(CancellationToken ct);
    }

    public class CustomerService : ServiceBase, ICustomerService
    {
        public CustomerService(ApplicationDbContext context, IMapper mapper) : base(context, mapper)
        {
        }

        public async Task<string> RegisterAsync(CustomerDto dto, CancellationToken ct)
        {
            // The comparison on Email is exact, and how letter case is treated follows the
            // database collation.
            if (await _context.Customers.AnyAsync(x => x.Email == dto.Email, ct))
                return "Email is already registered";
            _context.Customers.Add(_mapper.Map<Customer>(dto));
            await _context.SaveChangesAsync(ct);
            return "";
        }

        public Task<List<CustomerDto>> GetLite(CancellationToken ct)
            => _mapper.ProjectTo<CustomerDto>(_context.Customers).ToListAsync(ct);
    }
}
