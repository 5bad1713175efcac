/*
 * Forwards product requests to the product service. Detail and search are anonymous, while create,
 * update and publish require authentication and pass the caller's user id, taken from the fourth
 * claim of the principal. Detail, create and update turn a non-empty MessageError into a 400.
 */
using Castle.Core.Internal;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using ZalveNix.Service.ProductsService.Dtos;
using ZalveNix.Service.ProductsService;

namespace ElsaVia.Api.Controllers.Products
{
    [Route("api/[controller]")]
    [ApiController]
    public class ProductsController : ControllerBase
    {
        private readonly IProductService _productService;

        public ProductsController(IProductService productService)
        {
            _productService = productService;
        }

        [HttpGet("{id}")]
        public async Task<IActionResult> GetByIdAsync(int id, CancellationToken ct = default)
        {
            var result = await _productService.GetProductDetailAsync(id, ct);
            if (!result.MessageError.IsNullOrEmpty())
                return BadRequest(result.MessageError);
            return Ok(result);
        }
        /// <summary>
        /// Uses POST with SearchProductDto in the body, so the filter does not have to fit in a
        /// query string.
        /// </summary>
        [HttpPost("lite")]
        public async Task<IActionResult> GetAllAsync(SearchProductDto dto, CancellationToken ct = default)
        {
            var result = await _productService.GetProductListAsync(dto, ct);
            return Ok(result);
        }
        [Authorize]
        [HttpPut]
        public async Task<IActionResult> UpdateAsync([FromForm] ProductUpdateDto dto, CancellationToken ct = default)
        { 
            // Relies on claim order: the value at index 3 is used as the user id, and a principal
            // with fewer than four claims throws IndexOutOfRangeException.
            var userId = User.Claims.ToArray()[3].Value;
            var result = await _productService.UpdateProductAsync(dto, userId, ct);
            if (!result.MessageError.IsNullOrEmpty())
                return BadRequest(result.MessageError);
            return Ok(result);
        }
        [Authorize]
        [HttpPut("{id}")]
        public async Task<IActionResult> PublishAsync(int id, CancellationToken ct = default)
        {
            var userId = User.Claims.ToArray()[3].Value;
            var result = await _productService.PublishProductAsync(id, userId, ct);
            return Ok(result);
        }
  
        [Authorize]
        [HttpPost]
        public async Task<IActionResult> CreateAsync([FromForm] ProductCreateDto dto,CancellationToken ct= default)
        {
            var userId =User.Claims.ToArray()[3].Value;
            var result = await _productService.CreateProductAsync(dto, userId, ct);
            if(!result.MessageError.IsNullOrEmpty())
                return BadRequest(result.MessageError);
            return Ok(result);
        }

    }
}
