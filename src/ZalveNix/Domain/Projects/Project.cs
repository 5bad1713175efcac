/*
 * A project with a bilingual description and location by CityId and AreaId, plus its developer by
 * DeveloperId. It also holds location and video links, SEO metadata, a price range, two
 * percentages, a publish flag, and the ids of the users who created and last updated it.
 * ProductService checks that a product's ProjectId names an existing row of this kind.
 */
using ZalveNix.Domain.ProjectImages;

namespace ZalveNix.Domain.Projects
{
    public class Project : NamedEntity
    {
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
        public decimal CashPricePercentage { get; set; }
        public decimal MaintenancePercentage { get; set; }
        public bool IsPublished { get; set; }
        public string CreatedBy { get; set; }
        public string UpdatedBy { get; set; }
        public List<ProjectImage> Images { get; set; } = new();
    }
}
