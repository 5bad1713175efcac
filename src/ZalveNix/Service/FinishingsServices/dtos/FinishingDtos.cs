/*
 * The finishing DTO reuses the lookup fields, and the search DTO carries only the name filter.
 */
namespace ZalveNix.Service.FinishingsServices.dtos
{
    public class FinishingCreateUpdateDto : LookupDto
    {
    }

    public class FinishingSearchDto
    {
        public string Name { get; set; }
    }
}
