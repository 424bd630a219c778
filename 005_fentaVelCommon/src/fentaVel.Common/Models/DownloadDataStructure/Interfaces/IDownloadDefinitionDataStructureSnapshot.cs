/*
 * Read-only counterpart of the download definition. Every member is get-only, and the export
 * settings and requests are typed as snapshot interfaces, so a holder of this view cannot alter
 * the definition through it.
 */
using System;
using System.Collections.ObjectModel;
using fentaVel.Common.Models.DownloadRequest.Interfaces;
using fentaVel.Common.Models.ExportSettings.VariableData.Interfaces.Base;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.DownloadDataStructure.Interfaces
{
    public interface IDownloadDefinitionDataStructureSnapshot : IImmutableObject
    {
        Guid ScheduleId { get; }
        Guid OwnerId { get; }
        string Name { get; }
        int Slots { get; }
        IExportSettingsSnapshot TargetFormatExportSettings { get; }
        ReadOnlyCollection<IDownloadRequestSnapshot> DownloadRequests { get; }
    }
}
