using System;
using fentaVel.Common.ModelDtoMapper.PrivacyProtection;
using fentaVel.Common.Models.PrivacyProtection;
using Xunit;

namespace fentaVel.Tests.fentaVelCommon
{
	public sealed class PrivacyProtectionModelDtoMapperTests
	{
		[Fact]
		public void ResultingSettings_RoundTripThroughTheirDto()
		{
			var settings = PrivacyProtectionFactory.PrivacyProtectionResultingSettings(Guid.NewGuid());
			settings.PrivacyProtectionLevel = EPrivacyProtectionLevel.Anonymisation;
			settings.PrivacyProtectionTier = EPrivacyProtectionTier.Connection;
			settings.NeedPassword = true;

			var back = PrivacyProtectionResultingSettingsModelDtoMapper.ToModel(PrivacyProtectionResultingSettingsModelDtoMapper.ToDto(settings.ToImmutable()));

			Assert.Equal(EPrivacyProtectionLevel.Anonymisation, back.PrivacyProtectionLevel);
			Assert.Equal(EPrivacyProtectionTier.Connection, back.PrivacyProtectionTier);
			Assert.True(back.NeedPassword);
		}
	}
}
