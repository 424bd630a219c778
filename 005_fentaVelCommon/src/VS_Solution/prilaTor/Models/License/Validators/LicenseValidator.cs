/*
 * Checks a license: shared base validation runs first, then an init license returns early and
 * skips the rest. Otherwise a blank serial or a null license info throws an ExporterException with
 * its own code. A present license info is passed on to LicenseInfoValidator, so its errors surface
 * here too.
 */
using fentaVel.Common.Exceptions;
using fentaVel.Common.Models.Base.Validators;
using fentaVel.Common.Models.License.Interfaces;

namespace fentaVel.Common.Models.License.Validators
{
    public static class LicenseValidator
    {
        public static void Validate(ILicense obj)
        {
            BaseValidatableObjectValidator.Validate(obj);

            if (obj.IsInitLicense)
                return;

            ValidateSerial(obj.Serial);
            ValidateLicenseInfo(obj.LicenseInfo);
        }

        private static void ValidateSerial(string serial)
        {
            if (string.IsNullOrWhiteSpace(serial))
                throw new ExporterException(true, ExceptionErrorCodes.LicenseSerialIsNullOrWhiteSpace, serial, null, null);
        }

        private static void ValidateLicenseInfo(ILicenseInfo licenseInfo)
        {
            if (licenseInfo == null)
                throw new ExporterException(true, ExceptionErrorCodes.LicenseLicenseInfoIsNull, null, null, null);

            LicenseInfoValidator.Validate(licenseInfo);
        }
    }
}
