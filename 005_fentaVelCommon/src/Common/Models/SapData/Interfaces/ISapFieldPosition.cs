/*
 * Read-only placement of a field within a record, plus the record's total length and a
 * pseudonymisation flag.
 */
namespace fentaVel.Common.Models.SapData.Interfaces
{
    public interface ISapFieldPosition
    {
        bool IsPseudonymisation { get; }

        int Index { get; }

        int Offset { get; }

        int Length { get; }

        int RecordLength { get; }
    }
}
