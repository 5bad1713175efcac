/*
 * A developer with a bilingual name and description, a display order, and an optional picture. The
 * nullable StorageFileId stays empty until a picture is uploaded.
 */
using ZalveNix.Domain.StorageFiles;

namespace ZalveNix.Domain.Developers
{
    public class Developer : NamedEntity
    {
        public string Description { get; set; }
        public string DescriptionInArabic { get; set; }
        public int DesplayOrder { get; set; }
        public int? StorageFileId { get; set; }
        public StorageFile StorageFile { get; set; }
    }
}
