/*
 * Mutable contract for a download definition. It holds schedule and owner ids, a name, a slot
 * count, target export settings and an indexable list of download requests. The request list is
 * exposed only as a ReadOnlyCollection, so callers change it through the Add overloads and
 * RemoveAllDownloadRequests rather than through the collection itself.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using fentaVel.Common.Models.DownloadRequest.Interfaces;
using fentaVel.Common.Models.ExportSettings.VariableData.Interfaces.Base;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.DownloadDataStructure.Interfaces
{
    public interface IDownloadDefinitionDataStructure : IObject
    {
        Guid ScheduleId { get; set; }
        Guid OwnerId { get; set; }
        string Name { get; set; }
        int Slots { get; set; }
        IExportSettings TargetFormatExportSettings { get; set; }
        ReadOnlyCollection<IDownloadRequest> DownloadRequests { get; }

        void Add(IDownloadRequest downloadRequest);
        void Add(IList<IDownloadRequest> downloadRequests);
        void RemoveAllDownloadRequests();
    }
}
