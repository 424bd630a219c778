namespace fentaVel.Common.Dtos.Recurrence
{
    using System;
    using System.Runtime.Serialization;

    using fentaVel.Common.Dtos.Recurrence.Base;

    /// <summary>
    /// Recurrence none at once settings Data Transfer Object.
    /// </summary>
    [DataContract(Namespace = "http://www.exporter-vendor.example")]
    [Serializable]
    public sealed class RecurrenceNoneAtOnceSettingsDto : BaseRecurrenceNoneSettingsDto
    {
        /// <summary>
        /// Gets or sets SettingsType.
        /// </summary>
        [DataMember]
        public override ERecurrenceNoneSettingsDto SettingsType
        {
            get
            {
                return ERecurrenceNoneSettingsDto.AtOnce;
            }

            set
            {
                _ = value;
            }
        }
    }
}
