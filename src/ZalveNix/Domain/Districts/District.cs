/*
 * The district lookup entity; it adds nothing to the shared id and two names.
 */
namespace ZalveNix.Domain.Districts
{
    public class District : NamedEntity
    {
    }
}
