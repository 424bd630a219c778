namespace fentaVel.Common.Dtos.Recurrence
{
    using System;
    using System.Runtime.Serialization;

    using fentaVel.Common.Dtos.Recurrence.Base;

    /// <summary>
    /// Recurrence quarterly fix day in quartal settings Data Transfer Object.
    /// </summary>
    [DataContract(Namespace = "http://www.exporter-vendor.example")]
    [Serializable]
    public sealed class RecurrenceQuarterlyFixDayInQuartalSettingsDto : BaseRecurrenceQuarterlySettingsDto
    {
        /// <summary>
        /// Gets or sets SettingsType.
        /// </summary>
        [DataMember]
        public override ERecurrenceQuarterlySettingsDto SettingsType
        {
            get
            {
                return ERecurrenceQuarterlySettingsDto.FixDayInQuartal;
            }

            set
            {
                _ = value;
            }
        }

        /// <summary>
        /// Gets or sets DayInQuartal.
        /// </summary>
        [DataMember]
        public int DayInQuartal { get; set; }
    }
}
