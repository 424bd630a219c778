/*
 * Round-trips privacy protection resulting settings through their DTO mapper. It then checks two
 * validation rules of ToImmutable on the same object, setting values so that each error code
 * arises on its own.
 */
using System;
using fentaVel.Common.Exceptions;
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
			// The factory takes the ObjectId as its argument.
			var settings = PrivacyProtectionFactory.PrivacyProtectionResultingSettings(Guid.NewGuid());
			settings.PrivacyProtectionLevel = EPrivacyProtectionLevel.Pseudonymisation;
			settings.PrivacyProtectionTier = EPrivacyProtectionTier.Connection;
			settings.NeedPassword = true;

			// The DTO is made from the immutable snapshot and mapped straight back to a model.
			var back = PrivacyProtectionResultingSettingsModelDtoMapper.ToModel(PrivacyProtectionResultingSettingsModelDtoMapper.ToDto(settings.ToImmutable()));

			Assert.Equal(EPrivacyProtectionLevel.Pseudonymisation, back.PrivacyProtectionLevel);
			Assert.Equal(EPrivacyProtectionTier.Connection, back.PrivacyProtectionTier);
			Assert.True(back.NeedPassword);

			// only pseudonymisation needs a password, and a level needs the tier it comes from
			settings.PrivacyProtectionLevel = EPrivacyProtectionLevel.Anonymisation;
			// Anonymisation with NeedPassword still true gives the password code.
			Assert.Equal(ExceptionErrorCodes.PrivacyProtectionResultingSettingsModelNeedPasswordInvalidState, Assert.Throws<ExporterException>(() => settings.ToImmutable()).ErrorCode);
			// NeedPassword is cleared first, so only the tier rule is broken: the level is
			// anonymisation and the tier is None.
			settings.NeedPassword = false;
			settings.PrivacyProtectionTier = EPrivacyProtectionTier.None;
			Assert.Equal(ExceptionErrorCodes.PrivacyProtectionResultingSettingsModelPrivacyProtectionTierInvalidState, Assert.Throws<ExporterException>(() => settings.ToImmutable()).ErrorCode);
		}
	}
}
