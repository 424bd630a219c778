namespace fentaVel.Common.Dtos.Recurrence
{
    using System;
    using System.Runtime.Serialization;

    using fentaVel.Common.Dtos.Recurrence.Base;

    /// <summary>
    /// Recurrence daily workdays settings Data Transfer Object.
    /// </summary>
    [DataContract(Namespace = "http://www.exporter-vendor.example")]
    [Serializable]
    public sealed class RecurrenceDailyWorkdaysSettingsDto : BaseRecurrenceDailySettingsDto
    {
        /// <summary>
        /// Gets or sets SettingsType.
        /// </summary>
        [DataMember]
        public override ERecurrenceDailySettingsDto SettingsType
        {
            get
            {
                return ERecurrenceDailySettingsDto.Workdays;
            }

            set
            {
                _ = value;
            }
        }
    }
}
