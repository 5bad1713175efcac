/*
 * The district DTO reuses the lookup fields, and the search DTO carries only the name filter.
 */
namespace ZalveNix.Service.DistrictsServices.Dto
{
    public class DistrictCreateUpdateDto : LookupDto
    {
    }

    public class DistrictSearchDto
    {
        public string Name { get; set; }
    }
}
