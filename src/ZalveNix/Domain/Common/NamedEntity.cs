/*
 * Base for lookup-style entities that have an id, a Name and an Arabic name, which the shared
 * search and uniqueness helpers query.
 */
namespace ZalveNix.Domain.Common
{
    public abstract class NamedEntity
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string NameInArabic { get; set; }
    }
}
