namespace fentaVel.Common.Dtos.Recurrence
{
    using System;
    using System.Runtime.Serialization;

    using fentaVel.Common.Dtos.Recurrence.Base;

    /// <summary>
    /// Recurrence quarterly fluent day in quartal settings Data Transfer Object.
    /// </summary>
    [DataContract(Namespace = "http://www.exporter-vendor.example")]
    [Serializable]
    public sealed class RecurrenceQuarterlyFluentDayInQuartalSettingsDto : BaseRecurrenceQuarterlySettingsDto
    {
        /// <summary>
        /// Gets or sets SettingsType.
        /// </summary>
        [DataMember]
        public override ERecurrenceQuarterlySettingsDto SettingsType
        {
            get
            {
                return ERecurrenceQuarterlySettingsDto.FluentDayInQuartal;
            }

            set
            {
                _ = value;
            }
        }

        /// <summary>
        /// Gets or sets FluentMonthInQuartal.
        /// </summary>
        [DataMember]
        public EMonthInQuartalDto FluentMonthInQuartal { get; set; }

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
