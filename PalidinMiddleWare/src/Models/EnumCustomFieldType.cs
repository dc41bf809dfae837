namespace PalidinMiddleWare.Models
{
    /// <summary>
    /// Enum to generate settings to the features custom fields types
    /// </summary>
    public enum EnumCustomFieldType
    {
        None = 0,
        Numeric = 1,
        Alphabetic = 2,
        /// <summary>
        /// AlphaNumeric's value 3 equals Numeric and Alphabetic combined bitwise.
        /// </summary>
        AlphaNumeric = 3
    }
}
