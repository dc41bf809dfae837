/*
 * Settings enums: result filters as combinable bit flags, plus status, event and range-unit
 * choices. EnumRangeType is the unit used for purge cutoffs.
 */
using System;

namespace DaldaLor.Code.Enums
{
    [Flags]
    public enum EnumSettingsFilters
    {
        None = 0x00, UnClassified = 0x01, Generic = 0x02, FailedResult = 0x04, AttentionResult = 0x08, PassResult = 0x10
    }

    public enum EnumStatusSetting
    {
        None, Pass, Fail
    }

    public enum EnumEventSetting
    {
        Inserted, Classified, Completed
    }

    public enum EnumRangeType
    {
        Days, Weeks, Months, Years
    }

}
