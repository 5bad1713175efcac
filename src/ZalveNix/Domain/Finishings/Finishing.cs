/*
 * The finishing lookup entity, with only the shared id and names.
 */
namespace ZalveNix.Domain.Finishings
{
    public class Finishing : NamedEntity
    {
    }
}
