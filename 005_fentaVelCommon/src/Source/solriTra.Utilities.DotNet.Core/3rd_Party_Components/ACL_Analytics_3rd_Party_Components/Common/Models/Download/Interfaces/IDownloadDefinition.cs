/*
 * Mutable download definition that adds a record limit, a package record count and a repository
 * condition size to the download data structure.
 */
using System;
using fentaVel.Common.Models.DownloadDataStructure.Interfaces;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.Download.Interfaces
{
    public interface IDownloadDefinition : IEquatable<IDownloadDefinition>,
                                           IDownloadDefinitionDataStructure, IDownloadObject,
                                           IConvertibleMutable<IDownloadDefinitionSnapshot, IDownloadDefinition>
    {
        IDownloadRecordsLimitation RecordsLimitation { get; set; }

        /// <summary>
        /// Both counts are nullable ints, so either may be left unset.
        /// </summary>
        int? DownloadPackageRecordCount { get; set; }

        int? RepositoryConditionSize { get; set; }
    }
}
