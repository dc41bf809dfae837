using System;

namespace DaldaLor.Code
{
    /// <summary>
    /// This attribute marks entity properties as to be included in profiles settings syncing
    /// </summary>
    [AttributeUsageAttribute(AttributeTargets.Property)]
    public class SyncSetting : Attribute { }
}
