namespace PalidinMiddleWare.Models
{
    /// <summary>
    /// Enum to generate event webhook settings
    /// </summary>
    public enum EnumEventSetting
    {
        /// <summary>
        /// Inserted is zero, so an unassigned field of this type reads Inserted.
        /// </summary>
        Inserted = 0,
        Classified = 1,
        Completed = 2
    }
}
