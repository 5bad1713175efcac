/*
 * Shared base for product and project images. IsMain marks the image that SetMainImageAsync looks
 * up and overwrites, and the bytes live in the linked StorageFile.
 */
using ZalveNix.Domain.StorageFiles;

namespace ZalveNix.Domain.Common
{
    public abstract class ImageEntity
    {
        public int Id { get; set; }
        public bool IsMain { get; set; }
        public int StorageFileId { get; set; }
        public StorageFile StorageFile { get; set; }
    }
}
