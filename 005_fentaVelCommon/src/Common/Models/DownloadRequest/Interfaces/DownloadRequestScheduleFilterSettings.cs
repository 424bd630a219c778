/*
 * Paired mutable and immutable bases for the settings of a schedule filter. Both report a
 * SettingsType of the recurrence values enum that concrete subclasses fix, and each side converts
 * to the other through an out parameter. The mutable side is a validatable child object typed with
 * the schedule filter interface.
 */
using fentaVel.Common.Models.Base;
using fentaVel.Common.Models.DownloadRequest.Interfaces.Filter;
using fentaVel.Common.Models.Interfaces;
using System;

namespace fentaVel.Common.Models.DownloadRequest.Base
{
    /// <summary>
    /// Keeps no state of its own beyond what the child object base holds; subclasses add the
    /// recurrence values.
    /// </summary>
    public abstract class BaseDownloadRequestScheduleFilterSettings : BaseValidatableChildObject<IDownloadRequestScheduleFilter>, IDownloadRequestScheduleFilterSettings
    {
        protected BaseDownloadRequestScheduleFilterSettings(Guid objectId)
            : base(objectId)
        {
        }

        protected BaseDownloadRequestScheduleFilterSettings(IDownloadRequestScheduleFilterSettingsSnapshot snapshot)
            : base(snapshot)
        {
        }

        public abstract ERecurrenceValuesType SettingsType { get; }

        /// <inheritdoc />
        public abstract void ToImmutable(out IDownloadRequestScheduleFilterSettingsSnapshot immutable);
    }

    /// <summary>
    /// The snapshot side keeps no values of its own, so each concrete snapshot must copy its
    /// settings in its constructor and rebuild them in ToMutableObject.
    /// </summary>
    public abstract class BaseDownloadRequestScheduleFilterSettingsSnapshot : BaseValidatableChildObjectSnapshot,
        IDownloadRequestScheduleFilterSettingsSnapshot
    {
        protected BaseDownloadRequestScheduleFilterSettingsSnapshot(IDownloadRequestScheduleFilterSettings obj)
            : base(obj)
        {
        }

        public abstract ERecurrenceValuesType SettingsType { get; }

        /// <inheritdoc />
        public abstract void ToMutableObject(out IDownloadRequestScheduleFilterSettings mutableObject);
    }
}
