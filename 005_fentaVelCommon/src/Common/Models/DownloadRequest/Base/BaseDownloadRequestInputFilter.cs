/*
 * Mutable base for input filters on a download request. It holds name, clause, scope and required
 * flag as settable properties, always reports its filter type as Input, and leaves the data type,
 * sub-type and snapshot conversions to subclasses.
 */
using fentaVel.Common.Models.DownloadRequest.Interfaces;
using fentaVel.Common.Models.DownloadRequest.Interfaces.Base;
using fentaVel.Common.Models.DownloadRequest.Interfaces.Filter;
using fentaVel.Common.Models.PackageDataStructures;
using fentaVel.Common.Models.PackageDataStructures.Interfaces;
using fentaVel.Common.Models.PackageDataStructures.Interfaces.Filter;
using System;

namespace fentaVel.Common.Models.DownloadRequest.Base
{
    internal abstract class BaseDownloadRequestInputFilter : BaseDownloadRequestObject, IDownloadRequestInputFilter
    {
        /// <summary>
        /// A new filter starts with a null Name, the enums at their default values and IsRequired
        /// false, until the caller sets them.
        /// </summary>
        protected BaseDownloadRequestInputFilter(Guid objectId)
            : base(objectId)
        {
        }

        /// <summary>
        /// Restores only the four common values; DataType is abstract, so each subclass must
        /// restore it from the snapshot itself.
        /// </summary>
        protected BaseDownloadRequestInputFilter(IDownloadRequestInputFilterSnapshot snapshot)
            : base(snapshot)
        {
            Name = snapshot.Name;
            FilterClause = snapshot.FilterClause;
            Scope = snapshot.Scope;
            IsRequired = snapshot.IsRequired;
        }

        /// <inheritdoc cref="IDownloadRequestFilter.ToImmutable" />
        public abstract void ToImmutable(out IDownloadRequestFilterSnapshot immutable);

        /// <inheritdoc cref="IDownloadRequestInputFilter.ToImmutable" />
        public abstract void ToImmutable(out IDownloadRequestInputFilterSnapshot immutable);

        public string Name { get; set; }

        public EFilterClause FilterClause { get; set; }

        public EFilterScope Scope { get; set; }

        public bool IsRequired { get; set; }

        /// <summary>
        /// Settable here, unlike the other filter kinds, so each input subtype decides how it
        /// stores or restricts the data type.
        /// </summary>
        public abstract EFieldDataType DataType { get; set; }
        /// <summary>
        /// Fixed to Input and not overridable, so no subclass can report another filter kind.
        /// </summary>
        public EFilterType FilterType => EFilterType.Input;
        public abstract EInputFilterSubType InputFilterSubType { get; }
    }
}
