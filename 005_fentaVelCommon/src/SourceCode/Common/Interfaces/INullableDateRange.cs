/*
 * Mutable and read-only forms of a date range whose From and To ends are each nullable. Each form
 * carries an ObjectId.
 */
using System;

namespace fentaVel.Common.Models.Interfaces
{
    public interface INullableDateRange : IObject
    {
        DateTime? From { get; set; }
        DateTime? To { get; set; }
    }
    
    public interface INullableDateRangeSnapshot : IImmutableObject
    {
        DateTime? From { get; }
        DateTime? To { get; }
    }
}
