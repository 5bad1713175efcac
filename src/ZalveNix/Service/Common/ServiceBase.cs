/*
 * Holds the database context and mapper that derived services query and map with; both are set
 * once in the constructor.
 */
namespace ZalveNix.Service.Common
{
    public abstract class ServiceBase
    {
        protected readonly ApplicationDbContext _context;
        protected readonly IMapper _mapper;

        protected ServiceBase(ApplicationDbContext context, IMapper mapper)
        {
            _context = context;
            _mapper = mapper;
        }
    }
}
