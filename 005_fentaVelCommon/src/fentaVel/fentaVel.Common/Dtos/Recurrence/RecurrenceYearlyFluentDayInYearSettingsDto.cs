namespace fentaVel.Common.Dtos.Recurrence
{
    using System;
    using System.Runtime.Serialization;

    using fentaVel.Common.Dtos.Recurrence.Base;

    /// <summary>
    /// Recurrence yearly fluent day in year settings Data Transfer Object.
    /// </summary>
    [DataContract(Namespace = "http://www.exporter-vendor.example")]
    [Serializable]
    public sealed class RecurrenceYearlyFluentDayInYearSettingsDto : BaseRecurrenceYearlySettingsDto
    {
        /// <summary>
        /// Gets or sets SettingsType.
        /// </summary>
        [DataMember]
        public override ERecurrenceYearlySettingsDto SettingsType
        {
            get
            {
                return ERecurrenceYearlySettingsDto.FluentDayInYear;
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
        /// Gets or sets Day.
        /// </summary>
        [DataMember]
        public EDayOfWeekDto Day { get; set; }

        /// <summary>
        /// Gets or sets DayInMonthFluentRepeat.
        /// </summary>
        [DataMember]
        public EDayInMonthFluentRepeatDto DayInMonthFluentRepeat { get; set; }
    }
}
