/*
 * City transfer shape with both names and the display order.
 */
namespace ZalveNix.Service.CitiesService.Dto
{
    public class CityDto
    {
        public int Id { get; set; }
        public string NameArabic { get; set; }
        public string NameEnglish { get; set; }
        public int Displayoreder { get; set; }
    }
}
