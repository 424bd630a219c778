/*
 * The two states a schedule can be in: Ok or Broken.
 */
namespace fentaVel.Common.Models.Scheduling
{
    public enum EScheduleState
    {
        Ok,
        Broken
    }
}
