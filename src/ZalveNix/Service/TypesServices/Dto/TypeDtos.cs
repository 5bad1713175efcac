/*
 * Input and search shapes for property types, reusing LookupDto.
 */
namespace ZalveNix.Service.TypesServices.Dto
{
    public class TypeCreateUpdateDto : LookupDto
    {
    }

    public class TypeSearchDto
    {
        public string Name { get; set; }
    }
}
