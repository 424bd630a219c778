/*
 * Read-only download directory with a path and a description. It is the getter-only counterpart of
 * IDownloadDirectory, linked to it through IConvertibleImmutable.
 */
using System;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.Datasinks.FileSystem.Interfaces
{
    public interface IDownloadDirectorySnapshot : IEquatable<IDownloadDirectorySnapshot>,
                                                  IDownloadDirectoryObjectSnapshot,
                                                  IConvertibleImmutable<IDownloadDirectorySnapshot, IDownloadDirectory>
    {
        string Directory { get; }
        string Description { get; }
    }
}
