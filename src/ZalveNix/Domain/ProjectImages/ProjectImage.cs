/*
 * An image that belongs to one project through ProjectId, with the main flag and bytes coming from
 * the base.
 */
namespace ZalveNix.Domain.ProjectImages
{
    public class ProjectImage : ImageEntity
    {
        public int ProjectId { get; set; }
    }
}
