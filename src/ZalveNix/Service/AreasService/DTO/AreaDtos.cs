/*
 * Area transfer shapes: AreaDto carries the city as a number, while AreaLiteDto carries it as
 * text. Both keep the display order.
 */
namespace ZalveNix.Service.AreasService.DTO
{
    public class AreaDto
    {
        public int Id { get; set; }
        public string NameArabic { get; set; }
        public string NameEnglish { get; set; }
        public int City { get; set; }
        public int Displayoreder { get; set; }
    }

    public class AreaLiteDto
    {
        public int Id { get; set; }
        public string NameArabic { get; set; }
        public string NameEnglish { get; set; }
        public string City { get; set; }
        public int Displayoreder { get; set; }
    }
}
