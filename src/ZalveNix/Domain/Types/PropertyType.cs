/*
 * The property type lookup entity, with only the shared id and names.
 */
namespace ZalveNix.Domain.Types
{
    public class PropertyType : NamedEntity
    {
    }
}
