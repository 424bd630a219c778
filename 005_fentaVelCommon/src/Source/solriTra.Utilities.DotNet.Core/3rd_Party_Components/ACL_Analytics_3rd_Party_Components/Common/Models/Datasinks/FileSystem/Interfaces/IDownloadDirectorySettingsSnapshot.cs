/*
 * Read-only view of the download directory settings, exposing only the warning flag and linked
 * back to IDownloadDirectorySettings through IConvertibleImmutable.
 */
using System;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.Datasinks.FileSystem.Interfaces
{
    public interface IDownloadDirectorySettingsSnapshot : IEquatable<IDownloadDirectorySettingsSnapshot>,
                                                          IDownloadDirectoryObjectSnapshot,
                                                          IConvertibleImmutable<IDownloadDirectorySettingsSnapshot, IDownloadDirectorySettings>
    {
        bool ShowNoDownloadDirectoryWarning { get; }
    }
}
