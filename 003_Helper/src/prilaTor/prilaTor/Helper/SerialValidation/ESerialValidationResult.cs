/*
 * Serial check outcomes naming the failing check, plus the kinds of validator.
 */
namespace prilaTor.Helper.SerialValidation
{
  public enum ESerialValidationResult
  {
    Ok,
    LicenseSerialNullOrEmpty,
    LicenseSerialLengthInvalid,
    LicenseSerialInvalidCharacter,
    LicenseSerialFirstBlockInvalid,
    LicenseSerialSecondBlockInvalid,
    LicenseSerialThirdBlockInvalid,
    LicenseSerialFourthBlockInvalid,
    LicenseSerialFifthBlockInvalid
  }
  public enum ESerialValidatorType
  {
    FentaVel,
    AnalyticSuite
  }
}
