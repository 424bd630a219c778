namespace fentaVel.Common.Dtos.Recurrence
{
    using System;
    using System.Runtime.Serialization;

    using fentaVel.Common.Dtos.Recurrence.Base;

    /// <summary>
    /// Recurrence daily repeat days settings Data Transfer Object.
    /// </summary>
    [DataContract(Namespace = "http://www.exporter-vendor.example")]
    [Serializable]
    public sealed class RecurrenceDailyRepeatDaysSettingsDto : BaseRecurrenceDailySettingsDto
    {
        /// <summary>
        /// Gets or sets SettingsType.
        /// </summary>
        [DataMember]
        public override ERecurrenceDailySettingsDto SettingsType
        {
            get
            {
                return ERecurrenceDailySettingsDto.RepeatDays;
            }

            set
            {
                _ = value;
            }
        }

        /// <summary>
        /// Gets or sets the number of days between occurrences (e.g. Every 2 days -> DayCount = 2)
        /// </summary>
        [DataMember]
        public int DayCount { get; set; }
    }
}
