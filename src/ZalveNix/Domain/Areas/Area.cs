/*
 * An area row with Arabic and English names, a display order, and a link to its City through
 * CityId and the City navigation.
 */
using ZalveNix.Domain.Cities;

namespace ZalveNix.Domain.Areas
{
    public class Area
    {
        public int Id { get; set; }
        public string NameArabic { get; set; }
        public string NameEnglish { get; set; }
        public int Displayoreder { get; set; }
        public int CityId { get; set; }
        public City City { get; set; }
    }
}
