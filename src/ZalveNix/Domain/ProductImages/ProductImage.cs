/*
 * An image that belongs to one product through ProductId, with the main flag and bytes coming from
 * the base.
 */
namespace ZalveNix.Domain.ProductImages
{
    public class ProductImage : ImageEntity
    {
        public int ProductId { get; set; }
    }
}
