/*
 * A product image as returned to callers, with its main flag, image bytes and storage id.
 */
namespace ZalveNix.Service.ProductImagesService.Dto
{
    public class ProductImageDto
    {
        public int Id { get; set; }
        public bool IsMain { get; set; }
        public byte[] Image { get; set; }
        public int StorageFileId { get; set; }
    }
}
