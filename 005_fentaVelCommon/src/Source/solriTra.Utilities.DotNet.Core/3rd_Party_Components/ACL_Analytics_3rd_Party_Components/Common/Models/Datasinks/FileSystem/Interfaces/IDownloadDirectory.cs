/*
 * Mutable download directory entry: a directory path and a description. It is paired with
 * IDownloadDirectorySnapshot and comparable through IEquatable.
 */
using System;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.Datasinks.FileSystem.Interfaces
{
    public interface IDownloadDirectory : IEquatable<IDownloadDirectory>,
                                          IDownloadDirectoryObject,
                                          IConvertibleMutable<IDownloadDirectorySnapshot, IDownloadDirectory>
    {
        string Directory { get; set; }

        string Description { get; set; }
    }
}
