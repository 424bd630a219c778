/*
 * Kinds of broken schedule state; Error is the only member.
 */
namespace fentaVel.Common.Models.Scheduling
{
    public enum EScheduleStateBrokenType
    {
        Error
    }
}
