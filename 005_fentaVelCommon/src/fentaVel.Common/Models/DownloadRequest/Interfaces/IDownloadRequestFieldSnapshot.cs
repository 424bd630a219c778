/*
 * Read-only field entry whose FieldName has no setter. It pairs with the mutable
 * IDownloadRequestField through the generic base interfaces.
 */
using System;
using fentaVel.Common.Models.DownloadRequest.Interfaces.Base;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.DownloadRequest.Interfaces
{
    public interface IDownloadRequestFieldSnapshot : IEquatable<IDownloadRequestFieldSnapshot>, IDownloadRequestObjectSnapshot,
        IContraVarianceConvertibleImmutable<IDownloadRequestField>,
        IConvertibleImmutable<IDownloadRequestFieldSnapshot, IDownloadRequestField>
    {
        string FieldName { get; }
    }
}
