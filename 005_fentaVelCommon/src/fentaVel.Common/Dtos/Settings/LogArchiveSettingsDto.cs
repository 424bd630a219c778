/*
 * Data contract for log archive settings: an object id, the date-time of the archive run, and two
 * integer ages used when deleting log files and log archives. No range is checked here, so any int
 * passes.
 */
using System;
using System.Runtime.Serialization;

namespace fentaVel.Common.Dtos.Settings
{
    /// <summary>
    ///     <see cref="fentaVel.Common.Models.Settings.Interfaces.ILogArchiveSettingsSnapshot"/>
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://www.exporter-vendor.example")]
    public sealed class LogArchiveSettingsDto
    {
        [DataMember]
        public Guid ObjectId { get; set; }

        [DataMember]
        public DateTime ArchiveRun { get; set; }

        [DataMember]
        public int DeleteLogFilesAge { get; set; }

        [DataMember]
        public int DeleteLogArchiveAge { get; set; }
    }
}
