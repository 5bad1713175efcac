/*
 * A city row with Arabic and English names and a display order; areas point at it through CityId.
 */
namespace ZalveNix.Domain.Cities
{
    public class City
    {
        public int Id { get; set; }
        public string NameAranic { get; set; }
        public string NameEnglish { get; set; }
        public int Displayoreder { get; set; }
    }
}
