/*
 * Result of IScheduleSnapshot.IsValidUpdate; None is first, so it is also the enum's default
 * value.
 */
namespace fentaVel.Common.Models.Scheduling
{
    public enum ScheduleUpdateCheckFailureReason
    {
        None,
        ScheduleIdChange,
        AddedDownloadRequests,
        ChangedConnection,
        PrivacyProtectionChange
    }
}
