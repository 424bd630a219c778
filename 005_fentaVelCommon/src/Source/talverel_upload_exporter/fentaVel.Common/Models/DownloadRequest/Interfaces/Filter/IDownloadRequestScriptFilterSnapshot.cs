/*
 * An immutable snapshot of a script download-request filter. It is equatable among snapshots,
 * convertible back to the mutable script filter, and holds its settings as a snapshot.
 */
using System;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.PackageDataStructures.Interfaces.Filter;

namespace fentaVel.Common.Models.DownloadRequest.Interfaces.Filter
{
    public interface IDownloadRequestScriptFilterSnapshot : IEquatable<IDownloadRequestScriptFilterSnapshot>, IScriptFilterDataStructureSnapshot, IDownloadRequestFilterSnapshot, IContraVarianceConvertibleImmutable<IDownloadRequestScriptFilter>, IConvertibleImmutable<IDownloadRequestScriptFilterSnapshot, IDownloadRequestScriptFilter>
    {
        /// <summary>
        /// Getter only, and typed as a snapshot.
        /// </summary>
        IDownloadRequestScriptFilterSettingsSnapshot Settings { get; }
    }
}
