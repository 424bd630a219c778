/*
 * Decides whether a schedule may be replaced by a new version. The schedule id must stay the same,
 * no download request may be added, and each kept request must keep its connection and privacy
 * protection settings. The constructor stores both snapshots, IsValidUpdate checks the id, and
 * Validate walks the new requests, pairs each with the old one that has the same object id, and
 * runs the compatibility checks. The first failure found is returned as a reason code, and None
 * means the update is allowed.
 */
using System;
using fentaVel.Common.Models.DownloadRequest.Interfaces;
using fentaVel.Common.Models.Scheduling.Interfaces;

namespace fentaVel.Common.Models.Scheduling.Validators
{
    public sealed class ScheduleUpdateValidator
    {
        /// <summary>
        /// Both snapshots are required; a null throws ArgumentException naming the parameter, and
        /// the old schedule is checked first.
        /// </summary>
        public ScheduleUpdateValidator(IScheduleSnapshot oldSchedule, IScheduleSnapshot newSchedule)
        {
            if (oldSchedule == null)
            {
                throw new ArgumentException("oldSchedule");
            }
            OldSchedule = oldSchedule;

            if (newSchedule == null)
            {
                throw new ArgumentException("newSchedule");
            }
            NewSchedule = newSchedule;
        }

        /// <summary>
        /// Get-only properties, assigned only in the constructor.
        /// </summary>
        private IScheduleSnapshot OldSchedule { get; }

        private IScheduleSnapshot NewSchedule { get; }

        /// <summary>
        /// All common download requests have the same connectin and the same privacy protection
        /// </summary>
        /// <returns></returns>
        public ScheduleUpdateCheckFailureReason IsValidUpdate()
        {
            //The schedule object id MUST not be changed!!
            if (OldSchedule.ScheduleId.Equals(NewSchedule.ScheduleId))
            {
                // Request checks run only when the ids match; a changed id returns
                // ScheduleIdChange without looking at any requests.
                return Validate();
            }
            return ScheduleUpdateCheckFailureReason.ScheduleIdChange;
        }

        /// <summary>
        /// Only requests in the new schedule are examined, so removing requests passes. For
        /// example, old {A,B} and new {A} returns None if A is unchanged, while new {A,C} returns
        /// AddedDownloadRequests when it reaches C.
        /// </summary>
        private ScheduleUpdateCheckFailureReason Validate()
        {
            var newDownloadRequests = NewSchedule.DownloadRequests;
            var oldDownloadRequests = OldSchedule.DownloadRequests;

            for (int i = 0; i < newDownloadRequests.Count; i++)
            {
                var newSnapshot = newDownloadRequests[i];

                IDownloadRequestSnapshot oldSnapshot = null;
                // Nested linear search by object id; the first old request with a matching id is
                // used.
                for (int j = 0; j < oldDownloadRequests.Count; j++)
                {
                    var oldSnapshotInterim = oldDownloadRequests[j];
                    //is the new download request contained?
                    if (newSnapshot.ObjectId.Equals(oldSnapshotInterim.ObjectId))
                    {
                        oldSnapshot = oldSnapshotInterim;
                        break;
                    }
                }
                if (oldSnapshot == null)
                {
                    //A new download request was added, do not allow it.
                    return ScheduleUpdateCheckFailureReason.AddedDownloadRequests;
                }

                // Any failing request ends the loop at once, so requests after it are not checked.
                ScheduleUpdateCheckFailureReason failureReason = CheckCompability(oldSnapshot, newSnapshot);
                if (failureReason != ScheduleUpdateCheckFailureReason.None)
                {
                    //not compatible return failure reason.
                    return failureReason;
                }
            }
            return ScheduleUpdateCheckFailureReason.None;
        }

        /// <summary>
        /// Connection is checked before privacy protection, so a request with both changed reports
        /// ChangedConnection.
        /// </summary>
        private ScheduleUpdateCheckFailureReason CheckCompability(IDownloadRequestSnapshot oldDownloadRequest, IDownloadRequestSnapshot newDownloadRequest)
        {
            if (oldDownloadRequest == null)
            {
                throw new ArgumentException("oldDownloadRequest");
            }
            if (newDownloadRequest == null)
            {
                throw new ArgumentException("newDownloadRequest");
            }
            ScheduleUpdateCheckFailureReason reason = CheckHasNotChangedConnection(oldDownloadRequest, newDownloadRequest);
            if (reason != ScheduleUpdateCheckFailureReason.None)
            {
                //there is a failure return
                return reason;
            }

            return CheckHasNotChangedPrivacyProtection(oldDownloadRequest, newDownloadRequest);
        }

        private ScheduleUpdateCheckFailureReason CheckHasNotChangedConnection(IDownloadRequestSnapshot oldDownloadRequest, IDownloadRequestSnapshot newDownloadRequest)
        {
            if (oldDownloadRequest == null)
            {
                throw new ArgumentException("oldDownloadRequest");
            }
            if (newDownloadRequest == null)
            {
                throw new ArgumentException("newDownloadRequest");
            }
            // Connection ids must be exactly equal; any difference fails.
            if (!oldDownloadRequest.ConnectionId.Equals(newDownloadRequest.ConnectionId))
            {
                return ScheduleUpdateCheckFailureReason.ChangedConnection;
            }

            return ScheduleUpdateCheckFailureReason.None;
        }

        /// <summary>
        /// Level and password changes both return PrivacyProtectionChange, so callers cannot tell
        /// which one differed. The password comparison is ordinal and case-sensitive: two nulls
        /// count as equal, but null and empty differ.
        /// </summary>
        private ScheduleUpdateCheckFailureReason CheckHasNotChangedPrivacyProtection(IDownloadRequestSnapshot oldDownloadRequest, IDownloadRequestSnapshot newDownloadRequest)
        {
            if (oldDownloadRequest == null)
            {
                throw new ArgumentException("oldDownloadRequest");
            }
            if (newDownloadRequest == null)
            {
                throw new ArgumentException("newDownloadRequest");
            }
            //Check level.
            if (oldDownloadRequest.PrivacyProtectionLevel != newDownloadRequest.PrivacyProtectionLevel)
            {
                return ScheduleUpdateCheckFailureReason.PrivacyProtectionChange;
            }
            //Check Password
            if (!string.Equals(oldDownloadRequest.PrivacyProtectionPassword, newDownloadRequest.PrivacyProtectionPassword))
            {
                return ScheduleUpdateCheckFailureReason.PrivacyProtectionChange;
            }

            return ScheduleUpdateCheckFailureReason.None;
        }
    }
}
