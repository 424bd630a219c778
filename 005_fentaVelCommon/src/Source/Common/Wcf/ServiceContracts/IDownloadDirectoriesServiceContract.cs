/*
 * Declares the WCF contract for download directories. It covers creating, updating, deleting and
 * access-testing directories, listing them globally, for the caller or for a given user, assigning
 * them to users and removing them, and reading and writing one settings object. Every operation
 * takes a session Guid first and declares ExporterFault as its typed fault, so clients receive
 * failures as FaultException<ExporterFault> rather than as untyped faults.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using fentaVel.Common.Dtos.Datasinks.FileSystem;

namespace fentaVel.Common.Wcf.ServiceContracts
{
    [ServiceContract(Namespace = "http://exporter.example")]
    public interface IDownloadDirectoriesServiceContract
    {
        [OperationContract]
        [FaultContract(typeof(ExporterFault))]
        void SaveDownloadDirectory(Guid sessionId, DownloadDirectoryDto downloadDirectory);

        [OperationContract]
        [FaultContract(typeof(ExporterFault))]
        void DeleteDownloadDirectory(Guid sessionId, Guid downloadDirectoryId);

        [OperationContract]
        [FaultContract(typeof(ExporterFault))]
        void UpdateDownloadDirectory(Guid sessionId, DownloadDirectoryDto downloadDirectory);

        /// <summary>
        /// Takes a raw path string rather than a stored directory id, so a path can be checked
        /// without a saved entry; TestDownloadDirectoryAccess instead identifies an existing entry
        /// by its Guid.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ExporterFault))]
        void TestCanAccessUncPath(Guid sessionId, string uncPath);

        [OperationContract]
        [FaultContract(typeof(ExporterFault))]
        void TestDownloadDirectoryAccess(Guid sessionId, Guid downloadDirectoryId);

        [OperationContract]
        [FaultContract(typeof(ExporterFault))]
        List<DownloadDirectoryDto> GetAllDownloadDirectories(Guid sessionId);

        /// <summary>
        /// Takes only the session, while GetDownloadDirectoriesOfUser and
        /// GetAvailableDownloadDirectoriesForUser name the user explicitly through userId.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ExporterFault))]
        List<DownloadDirectoryDto> GetUserDownloadDirectories(Guid sessionId);

        [OperationContract]
        [FaultContract(typeof(ExporterFault))]
        List<DownloadDirectoryDto> GetDownloadDirectoriesOfUser(Guid sessionId, Guid userId);

        [OperationContract]
        [FaultContract(typeof(ExporterFault))]
        List<DownloadDirectoryDto> GetAvailableDownloadDirectoriesForUser(Guid sessionId, Guid userId);

        /// <summary>
        /// Applies a whole list of directory ids to one user in a single call, and
        /// RemoveDownloadDirectoriesFromUser mirrors it with the same parameters.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ExporterFault))]
        void AddDownloadDirectoriesToUser(Guid sessionId, Guid userId, List<Guid> downloadDirectoryIds);

        [OperationContract]
        [FaultContract(typeof(ExporterFault))]
        void RemoveDownloadDirectoriesFromUser(Guid sessionId, Guid userId, List<Guid> downloadDirectoryIds);

        [OperationContract]
        [FaultContract(typeof(ExporterFault))]
        bool HasDownloadDirectories(Guid sessionId, Guid userId);

        [OperationContract]
        [FaultContract(typeof(ExporterFault))]
        DownloadDirectorySettingsDto GetDownloadDirectorySettings(Guid sessionId);

        [OperationContract]
        [FaultContract(typeof(ExporterFault))]
        void SaveDownloadDirectorySettings(Guid sessionId, DownloadDirectorySettingsDto downloadDirectorySettings);
    }
}
