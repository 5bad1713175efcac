/*
 * A product tied by id to a project, type, finishing, district and currency. CreatedBy and
 * UpdatedBy hold the user ids that ProductService passes in.
 */
using ZalveNix.Domain.ProductImages;

namespace ZalveNix.Domain.Products
{
    public class Product : NamedEntity
    {
        public decimal Price { get; set; }
        public int ProjectId { get; set; }
        public int TypeId { get; set; }
        public int FinishingId { get; set; }
        public int DistrictId { get; set; }
        public int CurrencyId { get; set; }
        public bool IsPublished { get; set; }
        public string CreatedBy { get; set; }
        public string UpdatedBy { get; set; }
        /// <summary>
        /// Starts as an empty list so SetMainImageAsync can add to it without a null check.
        /// </summary>
        public List<ProductImage> Images { get; set; } = new();
    }
}
