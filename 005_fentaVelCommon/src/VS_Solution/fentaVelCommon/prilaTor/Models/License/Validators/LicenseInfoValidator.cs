/*
 * Checks a license info object and throws an ExporterException with a specific error code for the
 * first rule it breaks. Validate runs the shared base validation first. It then returns at once
 * for an init license info, which skips every field check below. Otherwise the fields are checked
 * in a fixed order, so only the first failing field is reported.
 */
using System;
using System.Collections.Generic;
using fentaVel.Common.Exceptions;
using fentaVel.Common.Models.Base.Validators;
using fentaVel.Common.Models.License.Interfaces;
using fentaVel.Common.Models.Usermanagement;

namespace fentaVel.Common.Models.License.Validators
{
    public static class LicenseInfoValidator
    {
        public static void Validate(ILicenseInfo obj)
        {
            BaseValidatableObjectValidator.Validate(obj);

            if (obj.IsInitLicenseInfo)
                return;

            // A serial that is null, empty or only whitespace such as "   " fails, and the
            // offending value is passed into the exception; the hardware key check below follows
            // the same rule.
            ValidateSerial(obj.Serial);
            ValidateHardwareKey(obj.HardwareKey);
            // The three date checks reject only default(DateTime), which is DateTime.MinValue.
            // DateTime.Equals compares ticks alone, so the value's Kind does not matter. No
            // ordering between creation, activation and expiration is checked.
            ValidateCreationDate(obj.CreationDate);
            ValidateActivationDate(obj.ActivationDate);
            ValidateExpirationDate(obj.ExpirationDate);
            // The four collection checks reject only null; an empty dictionary or list passes, and
            // the entries themselves are not inspected.
            ValidateUsers(obj.Users);
            ValidateRegisteredSystems(obj.RegisteredSystems);
            ValidateSources(obj.Sources);
            ValidateExportFormats(obj.TargetFormats);
        }

        private static void ValidateSerial(string serial)
        {
            if (string.IsNullOrWhiteSpace(serial))
                throw new ExporterException(true, ExceptionErrorCodes.LicenseInfoSerialIsNullOrWhiteSpace, serial, null, null);
        }

        private static void ValidateHardwareKey(string hardwareKey)
        {
            if (string.IsNullOrWhiteSpace(hardwareKey))
                throw new ExporterException(true, ExceptionErrorCodes.LicenseInfoHardwareKeyIsNullOrWhiteSpace, hardwareKey, null, null);
        }

        private static void ValidateCreationDate(DateTime creationDate)
        {
            if (default(DateTime).Equals(creationDate))
                throw new ExporterException(true, ExceptionErrorCodes.LicenseInfoCreationDateIsNullOrDefault, creationDate.ToLongDateString(), null, null);
        }

        private static void ValidateActivationDate(DateTime acitvationDate)
        {
            if (default(DateTime).Equals(acitvationDate))
                throw new ExporterException(true, ExceptionErrorCodes.LicenseInfoActivationDateIsNullOrDefault, acitvationDate.ToLongDateString(), null, null);
        }

        private static void ValidateExpirationDate(DateTime expirationDate)
        {
            if (default(DateTime).Equals(expirationDate))
                throw new ExporterException(true, ExceptionErrorCodes.LicenseInfoExpirationDateIsNullOrDefault, expirationDate.ToLongDateString(), null, null);
        }

        private static void ValidateUsers(Dictionary<EUserRole, int> users)
        {
            if (users == null)
                throw new ExporterException(true, ExceptionErrorCodes.LicenseInfoUsersIsNull, null, null, null);
        }

        private static void ValidateRegisteredSystems(List<string> registeredSystems)
        {
            if (registeredSystems == null)
                throw new ExporterException(true, ExceptionErrorCodes.LicenseInfoRegisteredSystemsIsNull, null, null, null);
        }

        private static void ValidateSources(List<string> sources)
        {
            if (sources == null)
                throw new ExporterException(true, ExceptionErrorCodes.LicenseInfoSourcesIsNull, null, null, null);
        }

        private static void ValidateExportFormats(List<ETargetFormat> exportFormats)
        {
            if (exportFormats == null)
                throw new ExporterException(true, ExceptionErrorCodes.LicenseInfoExportFormatsIsNull, null, null, null);
        }
    }
}
