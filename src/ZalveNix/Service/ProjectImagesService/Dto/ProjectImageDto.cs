/*
 * A project image as returned to callers, with its main flag, image bytes and storage id.
 */
namespace ZalveNix.Service.ProjectImagesService.Dto
{
    public class ProjectImageDto
    {
        public int Id { get; set; }
        public bool IsMain { get; set; }
        public byte[] Image { get; set; }
        public int StorageFileId { get; set; }
    }
}
