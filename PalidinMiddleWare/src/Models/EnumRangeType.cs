namespace PalidinMiddleWare.Models
{
    /// <summary>
    /// Enum to store info about range type
    /// </summary>
    public enum EnumRangeType
    {
        /// <summary>
        /// Values are implicit, Days 0 through Years 3, so reordering renumbers them.
        /// </summary>
        Days,
        Weeks,
        Months,
        Years
    }
}
