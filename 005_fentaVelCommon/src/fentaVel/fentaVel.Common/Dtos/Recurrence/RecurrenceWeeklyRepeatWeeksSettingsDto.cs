namespace fentaVel.Common.Dtos.Recurrence
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    using fentaVel.Common.Dtos.Recurrence.Base;

    /// <summary>
    /// Recurrence weekly repeat weeks settings Data Transfer Object.
    /// </summary>
    [DataContract(Namespace = "http://www.exporter-vendor.example")]
    [Serializable]
    public sealed class RecurrenceWeeklyRepeatWeeksSettingsDto : BaseRecurrenceWeeklySettingsDto
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RecurrenceWeeklyRepeatWeeksSettingsDto"/> class.
        /// </summary>
        public RecurrenceWeeklyRepeatWeeksSettingsDto()
        {
            this.Days = new List<EDayOfWeekDto>();
        }

        /// <summary>
        /// Gets or sets SettingsType.
        /// </summary>
        [DataMember]
        public override ERecurrenceWeeklySettingsDto SettingsType
        {
            get
            {
                return ERecurrenceWeeklySettingsDto.RepeatWeeks;
            }

            set
            {
                _ = value;
            }
        }

        /// <summary>
        /// Gets or sets Days.
        /// </summary>
        [DataMember]
        public List<EDayOfWeekDto> Days { get; set; }
    }
}
