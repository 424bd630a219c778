namespace fentaVel.Common.Dtos.Recurrence
{
    using System;
    using System.Runtime.Serialization;

    using fentaVel.Common.Dtos.Recurrence.Base;

    /// <summary>
    /// Recurrence yearly fix day in year settings Data Transfer Object.
    /// </summary>
    [DataContract(Namespace = "http://www.exporter-vendor.example")]
    [Serializable]
    public sealed class RecurrenceYearlyFixDayInYearSettingsDto : BaseRecurrenceYearlySettingsDto
    {
        /// <summary>
        /// Gets or sets SettingsType.
        /// </summary>
        [DataMember]
        public override ERecurrenceYearlySettingsDto SettingsType
        {
            get
            {
                return ERecurrenceYearlySettingsDto.FixDayInYear;
            }

            set
            {
                _ = value;
            }
        }

        /// <summary>
        /// Gets or sets the month of the year for the first occurrence
        /// </summary>
        [DataMember]
        public EMonthOfYearDto MonthOfYear { get; set; }

        /// <summary>
        /// Gets or sets the day of the month for the first occurrence
        /// </summary>
        [DataMember]
        public int DayInMonth { get; set; }
    }
}
