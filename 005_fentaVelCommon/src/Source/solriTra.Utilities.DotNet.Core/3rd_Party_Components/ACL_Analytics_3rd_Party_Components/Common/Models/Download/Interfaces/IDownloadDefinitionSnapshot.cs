/*
 * Read-only download definition with the same extra members as IDownloadDefinition. Its record
 * limit is itself a snapshot, so the whole definition stays read-only through this interface.
 */
using System;
using fentaVel.Common.Models.DownloadDataStructure.Interfaces;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.Download.Interfaces
{
    public interface IDownloadDefinitionSnapshot : IEquatable<IDownloadDefinitionSnapshot>,
                                                   IDownloadDefinitionDataStructureSnapshot, IDownloadObjectSnapshot,
                                                   IConvertibleImmutable<IDownloadDefinitionSnapshot, IDownloadDefinition>
    {
        IDownloadRecordsLimitationSnapshot RecordsLimitation { get; }
        int? DownloadPackageRecordCount { get; }
        int? RepositoryConditionSize { get; }
    }
}
