/*
 * Paired mutable and immutable bases for the settings of a predefined filter. Both expose a
 * SettingsType value chosen by each concrete subclass, and each side converts to the other through
 * an out parameter. The mutable side is a validatable child object typed with the predefined
 * filter interface.
 */
using fentaVel.Common.Models.Base;
using fentaVel.Common.Models.DownloadRequest.Interfaces.Filter;
using fentaVel.Common.Models.Interfaces;
using System;

namespace fentaVel.Common.Models.DownloadRequest.Base
{
    /// <summary>
    /// Concrete settings subclasses fix SettingsType and build the matching snapshot in
    /// ToImmutable.
    /// </summary>
    public abstract class BaseDownloadRequestPredefinedFilterSettings
        : BaseValidatableChildObject<IDownloadRequestPredefinedFilter>,
            IDownloadRequestPredefinedFilterSettings
    {
        /// <summary>
        /// Used for new settings with a fresh id; the child object base does the rest.
        /// </summary>
        protected BaseDownloadRequestPredefinedFilterSettings(Guid objectId)
            : base(objectId)
        {
        }

        protected BaseDownloadRequestPredefinedFilterSettings(IDownloadRequestPredefinedFilterSettingsSnapshot snapshot)
            : base(snapshot)
        {
        }

        public abstract EPredefinedFilterSettings SettingsType { get; }

        /// <inheritdoc />
        public abstract void ToImmutable(out IDownloadRequestPredefinedFilterSettingsSnapshot immutable);
    }

    /// <summary>
    /// Counterpart snapshot; it stores nothing of its own, so concrete snapshots must capture their
    /// settings values and rebuild the mutable object in ToMutableObject.
    /// </summary>
    public abstract class BaseDownloadRequestPredefinedFilterSettingsSnapshot
        : BaseValidatableChildObjectSnapshot,
            IDownloadRequestPredefinedFilterSettingsSnapshot
    {
        protected BaseDownloadRequestPredefinedFilterSettingsSnapshot(IDownloadRequestPredefinedFilterSettings obj)
            : base(obj)
        {
        }

        public abstract EPredefinedFilterSettings SettingsType { get; }

        /// <inheritdoc />
        public abstract void ToMutableObject(out IDownloadRequestPredefinedFilterSettings mutableObject);
    }
}
