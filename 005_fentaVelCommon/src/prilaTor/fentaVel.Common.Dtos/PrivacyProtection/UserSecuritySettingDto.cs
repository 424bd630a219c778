/*
 * Has the same shape as GlobalSettingsDto with a Username added: an int SecurityLevel, a
 * StandardSecurityPassword string and a UseStandardSecurityPassword flag.
 */
using System;
using System.Runtime.Serialization;

namespace fentaVel.Common.Dtos.PrivacyProtection
{
	/// <summary>
	/// The privacy protection user security dto.
	/// </summary>
	[Serializable]
	[DataContract(Namespace = "http://www.exporter-vendor.example")]
	public sealed class UserSecuritySettingDto
	{
		[DataMember]
		public Guid ObjectId { get; set; }

		[DataMember]
		public string Username { get; set; }

		[DataMember]
		public int SecurityLevel { get; set; }

		[DataMember]
		public bool UseStandardSecurityPassword { get; set; }

		[DataMember]
		public string StandardSecurityPassword { get; set; }
	}
}
