/*
 * Contract for managing download directories and assigning them to users. Directories are saved
 * and updated as snapshots and deleted by id. Access can be tested either on a raw UNC path or on
 * a stored directory. Assignment adds or removes lists of directory ids for a user. Several
 * queries list directories, some scoped to a given user id. A single settings snapshot is read and
 * written alongside. Every call carries a session id.
 */
using System;
using System.Collections.Generic;
using fentaVel.Common.Models.Datasinks.FileSystem.Interfaces;

namespace fentaVel.CommonServer.Service
{
    public interface IDownloadDirectoriesService
    {
        void SaveDownloadDirectory(Guid sessionId, IDownloadDirectorySnapshot downloadDirectory);

        void DeleteDownloadDirectory(Guid sessionId, Guid downloadDirectoryId);

        void UpdateDownloadDirectory(Guid sessionId, IDownloadDirectorySnapshot downloadDirectory);

        void TestCanAccessUncPath(Guid sessionId, string uncPath);

        void TestDownloadDirectoryAccess(Guid sessionId, Guid downloadDirectoryId);

        List<IDownloadDirectorySnapshot> GetAllDownloadDirectories(Guid sessionId);

        List<IDownloadDirectorySnapshot> GetUserDownloadDirectories(Guid sessionId);

        List<IDownloadDirectorySnapshot> GetDownloadDirectoriesOfUser(Guid sessionId, Guid userId);

        List<IDownloadDirectorySnapshot> GetAvailableDownloadDirectoriesForUser(Guid sessionId, Guid userId);

        void AddDownloadDirectoriesToUser(Guid sessionId, Guid userId, List<Guid> downloadDirectoryIds);

        void RemoveDownloadDirectoriesFromUser(Guid sessionId, Guid userId, List<Guid> downloadDirectoryIds);

        bool HasDownloadDirectories(Guid sessionId, Guid userId);

        IDownloadDirectorySettingsSnapshot GetDownloadDirectorySettings(Guid sessionId);

        void SaveDownloadDirectorySettings(Guid sessionId, IDownloadDirectorySettingsSnapshot downloadDirectorySettings);
    }
}
