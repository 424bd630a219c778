/*
 * Holds a global SecurityLevel as a bare int with no range enforced here, plus a
 * GlobalSecurityPassword string and a UseGlobalPassword flag.
 */
using System;
using System.Runtime.Serialization;

namespace fentaVel.Common.Dtos.PrivacyProtection
{
	/// <summary>
	/// The privacy protection global settings dto.
	/// </summary>
	[Serializable]
	[DataContract(Namespace = "http://www.exporter-vendor.example")]
	public sealed class GlobalSettingsDto
	{
		[DataMember]
		public Guid ObjectId { get; set; }

		[DataMember]
		public int SecurityLevel { get; set; }

		[DataMember]
		public bool UseGlobalPassword { get; set; }

		[DataMember]
		public string GlobalSecurityPassword { get; set; }
	}
}
