/*
 * A currency row. The context seeds two of these, and products point at one through CurrencyId.
 */
namespace ZalveNix.Domain.Currencies
{
    public class Currency
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }
}
