namespace fentaVel.Common.Dtos.Recurrence
{
    using System;
    using System.Runtime.Serialization;

    using fentaVel.Common.Dtos.Recurrence.Base;

    /// <summary>
    /// Recurrence monthly fluent day in month settings Data Transfer Object.
    /// </summary>
    [DataContract(Namespace = "http://www.exporter-vendor.example")]
    [Serializable]
    public sealed class RecurrenceMonthlyFluentDayInMonthSettingsDto : BaseRecurrenceMonthlySettingsDto
    {
        /// <summary>
        /// Gets or sets SettingsType.
        /// </summary>
        [DataMember]
        public override ERecurrenceMonthlySettingsDto SettingsType
        {
            get
            {
                return ERecurrenceMonthlySettingsDto.FluentDayInMonth;
            }

            set
            {
                _ = value;
            }
        }

        /// <summary>
        /// Gets or sets FluentRepeat.
        /// </summary>
        [DataMember]
        public EDayInMonthFluentRepeatDto FluentRepeat { get; set; }

        /// <summary>
        /// Gets or sets Day.
        /// </summary>
        [DataMember]
        public EDayOfWeekDto Day { get; set; }
    }
}
