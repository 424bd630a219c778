/*
 * Data contract for a schedule: its identities, name, state, recurrence, slot count, export
 * settings, download requests and two flags. ScheduleState is polymorphic and resolved through the
 * known types declared on BaseScheduleStateDto.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using fentaVel.Common.Dtos.DownloadRequest;
using fentaVel.Common.Dtos.ExportSettings.VariableData.Base;
using fentaVel.Common.Dtos.Recurrence;
using fentaVel.Common.Dtos.Scheduling.Base;

namespace fentaVel.Common.Dtos.Scheduling
{
    /// <summary>
    ///     <see cref="fentaVel.Common.Models.Scheduling.Interfaces.IScheduleSnapshot"/>
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://exporter-vendor.example")]
    public sealed class ScheduleDto
    {
        [DataMember]
        public Guid ObjectId { get; set; }

        [DataMember]
        public Guid ScheduleId { get; set; }

        [DataMember]
        public Guid OwnerId { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public BaseScheduleStateDto ScheduleState { get; set; }

        [DataMember]
        public RecurrenceDto Recurrence { get; set; }

        [DataMember]
        public int Slots { get; set; }

        [DataMember]
        public BaseExportSettingsDto TargetFormatExportSettings { get; set; }

        /// <summary>
        /// A DataMember without a Name uses the property name as the element name, so renaming this
        /// property changes the serialized form.
        /// </summary>
        [DataMember]
        public List<DownloadRequestDto> DownloadRequets { get; set; }

        [DataMember]
        public bool CreateTableLayoutsOnly { get; set; }

        [DataMember]
        public bool LimitDependencySize { get; set; }
    }
}
