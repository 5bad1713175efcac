/*
 * Holds raw image bytes in the database for developer pictures and for product and project images.
 */
namespace ZalveNix.Domain.StorageFiles
{
    public class StorageFile
    {
        public int Id { get; set; }
        public byte[] ImageInBytes { get; set; }
    }
}
