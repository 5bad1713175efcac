/*
 * Adds uploaded images to a product and lists a product's images. Each upload becomes its own
 * ProductImage with a new StorageFile, and the whole batch is saved in one SaveChangesAsync call.
 */
using Microsoft.AspNetCore.Http;
using ZalveNix.Domain.ProductImages;
using ZalveNix.Domain.StorageFiles;
using ZalveNix.Service.ProductImagesService.Dto;

namespace ZalveNix.Service.ProductImagesService
{
    public interface IProductImageService
    {
        Task CreateForProductAsync(List<IFormFile> images, int productId, CancellationToken ct);
        Task<List<ProductImageDto>> GetProductImagesAsync(int productId, CancellationToken ct);
    }

    public class ProductImageService : ServiceBase, IProductImageService
    {
        public ProductImageService(ApplicationDbContext context, IMapper mapper) : base(context, mapper)
        {
        }

        public async Task CreateForProductAsync(List<IFormFile> images, int productId, CancellationToken ct)
        {
            // Files are read one after another. IsMain stays false, so SetMainImageAsync never
            // picks these images as the main image.
            foreach (var image in images)
                _context.ProductImages.Add(new ProductImage { ProductId = productId, StorageFile = new StorageFile { ImageInBytes = await image.ReadBytesAsync(ct) } });
            await _context.SaveChangesAsync(ct);
        }

        public Task<List<ProductImageDto>> GetProductImagesAsync(int productId, CancellationToken ct)
            => _mapper.ProjectTo<ProductImageDto>(_context.ProductImages.Where(x => x.ProductId == productId)).ToListAsync(ct);
    }
}
