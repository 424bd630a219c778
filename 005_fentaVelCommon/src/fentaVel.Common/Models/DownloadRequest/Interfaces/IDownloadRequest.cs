/*
 * Mutable download request: connection and credential ids, a privacy protection level and
 * password, and a list of packages. Packages are exposed only as a ReadOnlyCollection and change
 * through the Add and Remove members. The generic base interfaces pair this contract with
 * IDownloadRequestSnapshot.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using fentaVel.Common.Models.DownloadRequest.Interfaces.Base;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.DownloadRequest.Interfaces
{
    public interface IDownloadRequest : IEquatable<IDownloadRequest>, IDownloadRequestObject,
        IContraVarianceConvertibleMutable<IDownloadRequestSnapshot>,
        IConvertibleMutable<IDownloadRequestSnapshot, IDownloadRequest>
    {
        #region PROPERTIES

        Guid ConnectionId { get; set; }
        Guid CredentialId { get; set; }
        int PrivacyProtectionLevel { get; set; }
        string PrivacyProtectionPassword { get; set; }
        ReadOnlyCollection<IDownloadRequestPackage> Packages { get; }

        #endregion

        #region METHODS

        void Add(IDownloadRequestPackage package);
        void Add(IList<IDownloadRequestPackage> packages);
        void Remove(IDownloadRequestPackage package);

        #endregion
    }
}
