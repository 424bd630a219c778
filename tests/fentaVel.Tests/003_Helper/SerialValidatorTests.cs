/*
 * Checks how the serial validators refuse malformed serials.
 */
using prilaTor.Helper.SerialValidation;
using Xunit;

namespace fentaVel.Tests.Helper
{
	public sealed class SerialValidatorTests
	{
		// a licence check: only refusals are tested
		[Fact]
		public void ValidateSerial_RefusesMalformedSerials()
		{
			var validator = SerialValidationFactory.CreateSerialValidator(ESerialValidatorType.FentaVel);

			Assert.Equal(ESerialValidationResult.LicenseSerialNullOrEmpty, validator.ValidateSerial(" "));
			// Ten characters fail the length check, while the 25-character strings below get past
			// it.
			Assert.Equal(ESerialValidationResult.LicenseSerialLengthInvalid, validator.ValidateSerial("ABCDE12345"));
			// Lowercase letters are refused as invalid characters.
			Assert.Equal(ESerialValidationResult.LicenseSerialInvalidCharacter, validator.ValidateSerial("abcde-1234-ABCDE-12345-AB"));
			Assert.Equal(ESerialValidationResult.LicenseSerialFirstBlockInvalid, validator.ValidateSerial("AAAAA" + "BBBBB" + "CCCCC" + "DDDDD" + "EEEEE"));
			// The AnalyticSuite validator refuses the same 25-character string at its first block.
			Assert.Equal(ESerialValidationResult.LicenseSerialFirstBlockInvalid,
				SerialValidationFactory.CreateSerialValidator(ESerialValidatorType.AnalyticSuite).ValidateSerial("AAAAABBBBBCCCCCDDDDDEEEEE"));
		}
	}
}
