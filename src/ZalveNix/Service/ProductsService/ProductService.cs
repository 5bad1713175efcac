/*
 * Reads, searches, creates, updates and publishes products, recording the acting user id in
 * CreatedBy or UpdatedBy. Create and update share SaveAsync. It requires the referenced project to
 * exist, maps the form onto the product, sets the main image and saves. Failures come back as a
 * ProductDeatilsDto holding only MessageError.
 */
using ZalveNix.Domain.Products;
using ZalveNix.Service.ProductsService.Dtos;

namespace ZalveNix.Service.ProductsService
{
    public interface IProductService
    {
        Task<ProductDeatilsDto> GetProductDetailAsync(int id, CancellationToken ct);
        Task<List<ProductDeatilsDto>> GetProductListAsync(SearchProductDto dto, CancellationToken ct);
        Task<ProductDeatilsDto> CreateProductAsync(ProductCreateDto dto, string userId, CancellationToken ct);
        Task<ProductDeatilsDto> UpdateProductAsync(ProductUpdateDto dto, string userId, CancellationToken ct);
        Task<ProductDeatilsDto> PublishProductAsync(int id, string userId, CancellationToken ct);
    }

    public class ProductService : ServiceBase, IProductService
    {
        public ProductService(ApplicationDbContext context, IMapper mapper) : base(context, mapper)
        {
        }

        public async Task<ProductDeatilsDto> GetProductDetailAsync(int id, CancellationToken ct)
            => await _mapper.ProjectTo<ProductDeatilsDto>(_context.Products.Where(x => x.Id == id)).FirstOrDefaultAsync(ct)
            ?? new ProductDeatilsDto { MessageError = "Product not found" };

        public Task<List<ProductDeatilsDto>> GetProductListAsync(SearchProductDto dto, CancellationToken ct)
            => _mapper.ProjectTo<ProductDeatilsDto>(_context.Products.Search(dto.Name)).ToListAsync(ct);

        public Task<ProductDeatilsDto> CreateProductAsync(ProductCreateDto dto, string userId, CancellationToken ct)
            => SaveAsync(_context.Products.Add(new Product { CreatedBy = userId }).Entity, dto, ct);

        public async Task<ProductDeatilsDto> UpdateProductAsync(ProductUpdateDto dto, string userId, CancellationToken ct)
        {
            // Images and their storage rows are loaded because SetMainImageAsync writes bytes
            // through the existing main image's StorageFile.
            var product = await _context.Products.Include(x => x.Images).ThenInclude(x => x.StorageFile).FirstOrDefaultAsync(x => x.Id == dto.Id, ct);
            if (product == null)
                return new ProductDeatilsDto { MessageError = "Product not found" };
            product.UpdatedBy = userId;
            return await SaveAsync(product, dto, ct);
        }

        public async Task<ProductDeatilsDto> PublishProductAsync(int id, string userId, CancellationToken ct)
        {
            // Flips IsPublished in a single database UPDATE that bypasses the change tracker, so
            // calling it twice restores the old value. An unknown id updates no row, and the
            // reload returns "Product not found".
            await _context.Products.Where(x => x.Id == id)
                .ExecuteUpdateAsync(s => s.SetProperty(x => x.IsPublished, x => !x.IsPublished).SetProperty(x => x.UpdatedBy, userId), ct);
            return await GetProductDetailAsync(id, ct);
        }

        private async Task<ProductDeatilsDto> SaveAsync(Product product, ProductCreateDto dto, CancellationToken ct)
        {
            // Only ProjectId is checked against the database before the form is applied.
            if (!await _context.Projects.AnyAsync(x => x.Id == dto.ProjectId, ct))
                return new ProductDeatilsDto { MessageError = "Project not found" };
            // Uses the ProductCreateDto-to-Product mapping for both create and update.
            _mapper.Map<ProductCreateDto, Product>(dto, product);
            await product.Images.SetMainImageAsync(dto.MainImage, ct);
            await _context.SaveChangesAsync(ct);
            return _mapper.Map<ProductDeatilsDto>(product);
        }
    }
}
