/*
 * DropDownDto is the id and name pair returned for select lists. LookupDto is the base for lookup
 * DTOs, with MessageError filled in place of data when a request is refused.
 */
namespace ZalveNix.Service.Common
{
    public class DropDownDto
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }

    public class LookupDto
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string NameInArabic { get; set; }
        public string MessageError { get; set; }
    }
}
