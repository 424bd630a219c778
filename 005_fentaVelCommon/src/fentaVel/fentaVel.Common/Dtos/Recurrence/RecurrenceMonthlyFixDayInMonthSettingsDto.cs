namespace fentaVel.Common.Dtos.Recurrence
{
    using System;
    using System.Runtime.Serialization;

    using fentaVel.Common.Dtos.Recurrence.Base;

    /// <summary>
    /// Recurrence monthly fix day in month settings Data Transfer Object.
    /// </summary>
    [DataContract(Namespace = "http://www.exporter-vendor.example")]
    [Serializable]
    public sealed class RecurrenceMonthlyFixDayInMonthSettingsDto : BaseRecurrenceMonthlySettingsDto
    {
        /// <summary>
        /// Gets or sets SettingsType.
        /// </summary>
        [DataMember]
        public override ERecurrenceMonthlySettingsDto SettingsType
        {
            get
            {
                return ERecurrenceMonthlySettingsDto.FixDayInMonth;
            }

            set
            {
                _ = value;
            }
        }

        /// <summary>
        /// Gets or sets DayOfMonth.
        /// </summary>
        [DataMember]
        public int DayOfMonth { get; set; }
    }
}
