/*
 * Paired mutable and immutable bases for the settings of a script filter. Both report a
 * SettingsType of the recurrence values enum that concrete subclasses fix, and each side converts
 * to the other through an out parameter. The mutable side is a validatable child object typed with
 * the script filter interface.
 */
using fentaVel.Common.Models.Base;
using fentaVel.Common.Models.DownloadRequest.Interfaces.Filter;
using fentaVel.Common.Models.Interfaces;
using System;

namespace fentaVel.Common.Models.DownloadRequest.Base
{
    /// <summary>
    /// SettingsType uses the same enum as the schedule filter settings, so concrete subclasses pick
    /// one of those recurrence values.
    /// </summary>
    public abstract class BaseDownloadRequestScriptFilterSettings : BaseValidatableChildObject<IDownloadRequestScriptFilter>, IDownloadRequestScriptFilterSettings
    {
        protected BaseDownloadRequestScriptFilterSettings(Guid objectId)
            : base(objectId)
        {
        }

        protected BaseDownloadRequestScriptFilterSettings(IDownloadRequestScriptFilterSettingsSnapshot snapshot)
            : base(snapshot)
        {
        }

        public abstract ERecurrenceValuesType SettingsType { get; }

        /// <inheritdoc />
        public abstract void ToImmutable(out IDownloadRequestScriptFilterSettingsSnapshot immutable);
    }

    /// <summary>
    /// Snapshot side of the pair; concrete snapshots capture their own values and turn them back
    /// into the mutable settings type.
    /// </summary>
    public abstract class BaseDownloadRequestScriptFilterSettingsSnapshot : BaseValidatableChildObjectSnapshot,
        IDownloadRequestScriptFilterSettingsSnapshot
    {
        protected BaseDownloadRequestScriptFilterSettingsSnapshot(IDownloadRequestScriptFilterSettings obj)
            : base(obj)
        {
        }

        public abstract ERecurrenceValuesType SettingsType { get; }

        /// <inheritdoc />
        public abstract void ToMutableObject(out IDownloadRequestScriptFilterSettings mutableObject);
    }
}
