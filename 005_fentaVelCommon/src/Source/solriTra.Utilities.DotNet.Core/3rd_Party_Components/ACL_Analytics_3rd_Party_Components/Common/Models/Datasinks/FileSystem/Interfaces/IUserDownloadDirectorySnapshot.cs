/*
 * Read-only form of the user-to-download-directory link, holding the same two Guid identifiers as
 * IUserDownloadDirectory with getters only.
 */
using System;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.Datasinks.FileSystem.Interfaces
{
    public interface IUserDownloadDirectorySnapshot : IEquatable<IUserDownloadDirectorySnapshot>,
                                                      IDownloadDirectoryObjectSnapshot,
                                                      IConvertibleImmutable<IUserDownloadDirectorySnapshot, IUserDownloadDirectory>
    {
        Guid UserId { get; }
        Guid DownloadDirectoryId { get; }
    }
}
