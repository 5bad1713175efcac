/*
 * Data shapes for projects: ProjectDto is what ProjectService returns, filled by AutoMapper from
 * the Project entity. When an operation fails, ProjectDto carries only an error text in
 * MessageError. ProjectCreateUpdateDto is the input for both create and update and carries an
 * uploaded main image. SearchProject holds the name filter for listing.
 */
using Microsoft.AspNetCore.Http;
using ZalveNix.Service.ProjectImagesService.Dto;

namespace ZalveNix.Service.ProjectsService.Dto
{
    public class ProjectDto
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string NameInArabic { get; set; }
        public string Description { get; set; }
        public string DescriptionInArabic { get; set; }
        public int CityId { get; set; }
        public int AreaId { get; set; }
        public int DeveloperId { get; set; }
        public string LoacationUrl { get; set; }
        public string VideoUrl { get; set; }
        public string MetaTitle { get; set; }
        public string MetaDescription { get; set; }
        public string MetaKeyWords { get; set; }
        public string SEO { get; set; }
        public decimal MaxPrice { get; set; }
        public decimal MinPrice { get; set; }
        public decimal CachPrisePresentage { get; set; }
        public decimal MaintenancePercentage { get; set; }
        public bool IsPublished { get; set; }
        public string CreatedBy { get; set; }
        public string UpdatedBy { get; set; }
        public List<ProjectImageDto> Images { get; set; }
        /// <summary>
        /// ProjectService sets only this on a new DTO when the project or developer is missing,
        /// leaving the other fields at their defaults, so callers should check it before reading
        /// the rest.
        /// </summary>
        public string MessageError { get; set; }
    }

    public class ProjectCreateUpdateDto
    {
        /// <summary>
        /// UpdateAsync uses this value to find the project to change.
        /// </summary>
        public int Id { get; set; }
        public string Name { get; set; }
        public string NameInArabic { get; set; }
        public string Description { get; set; }
        public string DescriptionInArabic { get; set; }
        public int CityId { get; set; }
        public int AreaId { get; set; }
        /// <summary>
        /// SaveAsync refuses the request unless a Developer row with this id exists; CityId and
        /// AreaId get no such check there.
        /// </summary>
        public int DeveloperId { get; set; }
        public string LoacationUrl { get; set; }
        public string VideoUrl { get; set; }
        /// <summary>
        /// Handed to SetMainImageAsync on every create and update.
        /// </summary>
        public IFormFile MainImage { get; set; }
    }

    public class SearchProject
    {
        /// <summary>
        /// Passed unchanged to the Search extension when listing projects.
        /// </summary>
        public string Name { get; set; }
    }
}
