/*
 * Accepts multipart image uploads for a product and stores them through the image service. It then
 * reloads all of that product's images and returns only those whose IsMain is false, so earlier
 * gallery images appear in the reply too.
 */
using Microsoft.AspNetCore.Mvc;
using ZalveNix.Service.ProductImagesService;

namespace ElsaVia.Api.Controllers.Products
{
    [Route("api/[controller]")]
    [ApiController]
    public class ProductImagesController : ControllerBase
    {
        private readonly IProductImageService _productImageService;

        public ProductImagesController(IProductImageService productImageService)
        {
            _productImageService = productImageService;
        }

        [HttpPost("{id}")]
        public async Task<IActionResult> AddImages(int id, List<IFormFile> images, CancellationToken ct)
        {
            await _productImageService.CreateForProductAsync(images, id, ct);
            var productImages = await _productImageService.GetProductImagesAsync(id, ct);
            return Ok(productImages.Where(x => !x.IsMain).ToList());
        }
    }
}
