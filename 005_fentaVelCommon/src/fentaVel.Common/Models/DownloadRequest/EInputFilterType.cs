/*
 * Three enums for predefined filter settings, input filter subtypes and recurrence value types.
 * None has explicit values, so each member's integer is its position, and reordering changes any
 * cast or serialized number.
 */
using System;

namespace fentaVel.Common.Models.DownloadRequest
{
    public enum EPredefinedFilterSettings
    {
        Discrete,
        All
    }

    public enum EInputFilterSubType
    {
        DateTime,
        DateTimeRange,
        Numeric,
        NumericRange,
        String,
        StringRange
    }

    public enum ERecurrenceValuesType
    {
        Static,
        Dynamic
    }
}
