/*
 * Product transfer shapes. ProductCreateDto is the form with an optional main image upload, and
 * ProductUpdateDto adds the id of the product to change. ProductDeatilsDto is what reads and
 * writes return, and SearchProductDto is the name filter.
 */
using Microsoft.AspNetCore.Http;
using ZalveNix.Service.ProductImagesService.Dto;

namespace ZalveNix.Service.ProductsService.Dtos
{
    public class ProductCreateDto
    {
        public string Name { get; set; }
        public string NameInArabic { get; set; }
        public decimal Price { get; set; }
        public int ProjectId { get; set; }
        public int TypeId { get; set; }
        public int FinishingId { get; set; }
        public int DistrictId { get; set; }
        public int CurrencyId { get; set; }
        /// <summary>
        /// A null MainImage leaves the images as they are; a file becomes the main image or
        /// replaces it.
        /// </summary>
        public IFormFile MainImage { get; set; }
    }

    public class ProductUpdateDto : ProductCreateDto
    {
        /// <summary>
        /// Selects the product that UpdateProductAsync loads.
        /// </summary>
        public int Id { get; set; }
    }

    public class ProductDeatilsDto
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string NameInArabic { get; set; }
        public decimal Price { get; set; }
        public int ProjectId { get; set; }
        public int TypeId { get; set; }
        public int FinishingId { get; set; }
        public int DistrictId { get; set; }
        public int CurrencyId { get; set; }
        public bool IsPublished { get; set; }
        public string CreatedBy { get; set; }
        public string UpdatedBy { get; set; }
        public List<ProductImageDto> Images { get; set; }
        /// <summary>
        /// Set on its own when the product or its project is not found.
        /// </summary>
        public string MessageError { get; set; }
    }

    public class SearchProductDto
    {
        public string Name { get; set; }
    }
}
