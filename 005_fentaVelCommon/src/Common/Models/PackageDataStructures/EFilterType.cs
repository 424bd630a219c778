/*
 * Filter kinds, numbered 0 to 12 with explicit values. Most have a matching filter data structure
 * interface or default class.
 */
namespace fentaVel.Common.Models.PackageDataStructures {
    public enum EFilterType {
        DateTimeFix = 0,
        DateTimeRangeFix = 1,
        Input = 2,
        NumericFix = 3,
        NumericRangeFix = 4,
        Predefined = 5,
        Schedule = 6,
        Script = 7,
        StringFix = 8,
        StringRangeFix = 9,
        StringEmpty = 10,
        StringNotEmpty = 11,
        Expression = 12,
    }
}
