/*
 * Carries a privacy protection level and tier as enum values, unlike the int SecurityLevel in the
 * settings types, plus a NeedPassword flag.
 */
using System;
using System.Runtime.Serialization;

namespace fentaVel.Common.Dtos.PrivacyProtection
{
	/// <summary>
	/// The privacy protection resulting settings dto.
	/// </summary>
	[Serializable]
	[DataContract(Namespace = "http://www.exporter-vendor.example")]
	public sealed class PrivacyProtectionResultingSettingsDto
	{
		[DataMember]
		public Guid ObjectId { get; set; }

		[DataMember]
		public EPrivacyProtectionLevelDto PrivacyProtectionLevel { get; set; }

		[DataMember]
		public EPrivacyProtectionTierDto PrivacyProtectionTier { get; set; }

		[DataMember]
		public bool NeedPassword { get; set; }
	}
}
