namespace PalidinMiddleWare.Models
{
    /// <summary>
    /// Enum to generate event webhook settings
    /// </summary>
    public enum EnumStatusSetting
    {
        /// <summary>
        /// None is zero, the default for an unassigned field of this type.
        /// </summary>
        None = 0,
        Pass = 1,
        Fail = 2
    }
}
