/*
 * Mutable link between a user and a download directory. Both ends are stored as Guid identifiers
 * rather than object references.
 */
using System;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.Datasinks.FileSystem.Interfaces
{
    public interface IUserDownloadDirectory : IEquatable<IUserDownloadDirectory>,
                                              IDownloadDirectoryObject,
                                              IConvertibleMutable<IUserDownloadDirectorySnapshot, IUserDownloadDirectory>
    {
        Guid UserId { get; set; }
        Guid DownloadDirectoryId { get; set; }
    }
}
