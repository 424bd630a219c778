/*
 * Immutable base for input filter snapshots. It builds on the common filter snapshot, adds the
 * filter clause captured from the mutable filter, pins the filter type to Input, and leaves the
 * input sub-type and the conversion back to a mutable filter to subclasses.
 */
using fentaVel.Common.Models.DownloadRequest.Interfaces;
using fentaVel.Common.Models.DownloadRequest.Interfaces.Filter;
using fentaVel.Common.Models.PackageDataStructures;
using fentaVel.Common.Models.PackageDataStructures.Interfaces;
using fentaVel.Common.Models.PackageDataStructures.Interfaces.Filter;

namespace fentaVel.Common.Models.DownloadRequest.Base
{
    internal abstract class BaseDownloadRequestInputFilterSnapshot : BaseDownloadRequestFilterSnapshot,
        IDownloadRequestInputFilterSnapshot
    {
        protected BaseDownloadRequestInputFilterSnapshot(IDownloadRequestInputFilter obj)
            : base(obj)
        {
            // Name, data type, scope and required flag are already copied by the base constructor;
            // only the clause is added here.
            FilterClause = obj.FilterClause;
        }

        /// <inheritdoc cref="IDownloadRequestInputFilterSnapshot.ToMutableObject" />
        public abstract void ToMutableObject(out IDownloadRequestInputFilter mutableObject);

        /// <inheritdoc />
        public EFilterClause FilterClause { get; }

        /// <summary>
        /// Overrides the abstract kind from the base snapshot so every input filter snapshot
        /// reports Input, matching the mutable side.
        /// </summary>
        public override EFilterType FilterType => EFilterType.Input;
        public abstract EInputFilterSubType InputFilterSubType { get; }
    }
}
