/*
 * Mutable settings for download directories, holding one flag for the no-download-directory
 * warning; DownloadDirectorySettingsDefaultValues sets it to true.
 */
using System;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.Datasinks.FileSystem.Interfaces
{
    public interface IDownloadDirectorySettings : IEquatable<IDownloadDirectorySettings>,
                                                  IDownloadDirectoryObject,
                                                  IConvertibleMutable<IDownloadDirectorySettingsSnapshot, IDownloadDirectorySettings>

    {
        bool ShowNoDownloadDirectoryWarning { get; set; }
    }
}
