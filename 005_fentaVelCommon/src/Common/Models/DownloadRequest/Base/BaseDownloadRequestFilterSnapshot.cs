/*
 * Immutable base for filter snapshots. It freezes the name, data type, scope and required flag of
 * a mutable filter when it is built, and leaves the filter kind and the conversion back to a
 * mutable object to subclasses.
 */
using fentaVel.Common.Models.DownloadRequest.Interfaces;
using fentaVel.Common.Models.DownloadRequest.Interfaces.Base;
using fentaVel.Common.Models.PackageDataStructures;

namespace fentaVel.Common.Models.DownloadRequest.Base
{
    internal abstract class BaseDownloadRequestFilterSnapshot : BaseDownloadRequestObjectSnapshot,
        IDownloadRequestFilterSnapshot
    {
        /// <summary>
        /// Copies the four shared values once, so the snapshot keeps them even if the source filter
        /// is edited afterwards.
        /// </summary>
        protected BaseDownloadRequestFilterSnapshot(IDownloadRequestFilter obj)
            : base(obj)
        {
            Name = obj.Name;
            DataType = obj.DataType;
            Scope = obj.Scope;
            IsRequired = obj.IsRequired;
        }

        /// <inheritdoc cref="IDownloadRequestFilterSnapshot.ToMutableObject" />
        public abstract void ToMutableObject(out IDownloadRequestFilter mutableObject);

        public string Name { get; }

        public EFieldDataType DataType { get; }

        public EFilterScope Scope { get; }

        public bool IsRequired { get; }

        /// <summary>
        /// Subclasses fix this value; the input filter snapshot, for example, always reports Input.
        /// </summary>
        public abstract EFilterType FilterType { get; }
    }
}
