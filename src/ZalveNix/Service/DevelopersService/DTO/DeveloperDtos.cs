/*
 * Developer transfer shapes. CreateUpdateDeveloperDto takes the form with an optional uploaded
 * picture, and DeveloperDetailsDto returns the stored picture bytes, or only ErrorMessage on
 * failure. DeveloperLite is the list row, and SearchDeveloper is the name filter.
 */
using Microsoft.AspNetCore.Http;

namespace ZalveNix.Service.DevelopersService.DTO
{
    public class CreateUpdateDeveloperDto
    {
        /// <summary>
        /// On update, this selects the developer to change.
        /// </summary>
        public int Id { get; set; }
        public string Name { get; set; }
        public string NameInArabic { get; set; }
        public string Description { get; set; }
        public string DescriptionInArabic { get; set; }
        public int DesplayOrder { get; set; }
        /// <summary>
        /// A null Picture keeps the stored picture; a file replaces its bytes.
        /// </summary>
        public IFormFile Picture { get; set; }
    }

    public class DeveloperDetailsDto
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string NameInArabic { get; set; }
        public string Description { get; set; }
        public string DescriptionInArabic { get; set; }
        public int DesplayOrder { get; set; }
        public byte[] Picture { get; set; }
        /// <summary>
        /// Set on its own when the developer is missing or the name is taken.
        /// </summary>
        public string ErrorMessage { get; set; }
    }

    public class DeveloperLite
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string NameInArabic { get; set; }
        public int Desplayorder { get; set; }
        public byte[] Picture { get; set; }
    }

    public class SearchDeveloper
    {
        public string Name { get; set; }
    }
}
