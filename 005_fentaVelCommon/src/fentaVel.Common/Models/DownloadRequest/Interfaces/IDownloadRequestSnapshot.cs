/*
 * Read-only download request with the same scalar members as the mutable interface, all get-only.
 * Its packages are snapshots, and there is no Add or Remove. It pairs with IDownloadRequest
 * through the generic base interfaces.
 */
using System;
using System.Collections.ObjectModel;
using fentaVel.Common.Models.DownloadRequest.Interfaces.Base;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.DownloadRequest.Interfaces
{
    public interface IDownloadRequestSnapshot : IEquatable<IDownloadRequestSnapshot>, IDownloadRequestObjectSnapshot,
        IContraVarianceConvertibleImmutable<IDownloadRequest>,
        IConvertibleImmutable<IDownloadRequestSnapshot, IDownloadRequest>
    {
        Guid ConnectionId { get; }
        Guid CredentialId { get; }
        int PrivacyProtectionLevel { get; }
        string PrivacyProtectionPassword { get; }
        ReadOnlyCollection<IDownloadRequestPackageSnapshot> Packages { get; }
    }
}
