using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using fentaVel.Common.Dtos.DownloadRequest;
using fentaVel.Common.Dtos.ExportSettings.VariableData.Base;

namespace fentaVel.Common.Dtos.Download
{
    /// <summary>
    ///     Download job dto
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://contracts.example")]
    public sealed class DownloadJobDto
    {
        #region Constructors
        /// <summary>
        ///     Creates a download job dto
        /// </summary>
        public DownloadJobDto()
        {
            DownloadRequets = new List<DownloadRequestDto>();
        }
        #endregion

        #region Properties
        /// <summary>
        ///     The object identifier
        /// </summary>
        [DataMember]
        public Guid ObjectId { get; set; }

        /// <summary>
        ///     The scheduler identifier
        /// </summary>
        [DataMember]
        public Guid ScheduleId { get; set; }

        /// <summary>
        ///     The owner identifier
        /// </summary>
        [DataMember]
        public Guid OwnerId { get; set; }

        /// <summary>
        ///     The name
        /// </summary>
        [DataMember]
        public string Name { get; set; }

        /// <summary>
        ///     The slots
        /// </summary>
        [DataMember]
        public int Slots { get; set; }

        /// <summary>
        ///     The target format export settings
        /// </summary>
        [DataMember]
        public BaseExportSettingsDto TargetFormatExportSettings { get; set; }

        /// <summary>
        ///     The request for the download jobs
        /// </summary>
        [DataMember]
        public List<DownloadRequestDto> DownloadRequets { get; set; }
        #endregion
    }
}
