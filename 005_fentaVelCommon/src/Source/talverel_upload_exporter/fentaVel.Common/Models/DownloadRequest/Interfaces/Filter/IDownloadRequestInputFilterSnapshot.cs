/*
 * The snapshot counterpart of the download-request input filter. InputFilterSubType is get-only
 * here, just as on the mutable interface, so both expose it the same way.
 */
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.PackageDataStructures.Interfaces.Filter;

namespace fentaVel.Common.Models.DownloadRequest.Interfaces.Filter
{
    public interface IDownloadRequestInputFilterSnapshot : IInputFilterDataStructureSnapshot, IDownloadRequestFilterSnapshot, IContraVarianceConvertibleImmutable<IDownloadRequestInputFilter>
    {
        EInputFilterSubType InputFilterSubType { get; }
    }
}
