/*
 * Kinds of characters a custom field may accept, with None first.
 */
namespace DaldaLor.Code.Enums
{
    public enum EnumCustomFieldType
    {
        None,
        Numeric,
        Alphabetic,
        AlphaNumeric
    }
}
