/*
 * Checks log archive settings and the raw text of its two age fields, throwing ExporterException
 * on failure. Validate works on the typed properties and checks only that both ages are zero or
 * more. The string overloads handle input that is still text: they parse it to Int32 first and
 * then apply the same non-negative check, so a value is rejected either as not an integer or as
 * negative.
 */
using System;
using fentaVel.Common.Exceptions;
using fentaVel.Common.Models.Base.Validators;
using fentaVel.Common.Models.Settings.Interfaces;

namespace fentaVel.Common.Models.Settings.Validators
{
    public static class LogArchiveSettingsValidator
    {
        public static void Validate(ILogArchiveSettings obj)
        {
            // Base object validation
            BaseValidatableObjectValidator.Validate(obj);

            // Specific validation
            ValidateDeleteLogFilesAgeIsZeroOrPositive(obj.ObjectId, obj.DeleteLogFilesAge);
            ValidateDeleteLogArchiveAgeIsZeroOrPositive(obj.ObjectId, obj.DeleteLogArchiveAge);
        }

        /// <summary>
        /// Example: "12" gives 12 and passes. "-3" parses but fails the non-negative check. "7.5"
        /// fails to parse, and so does "3000000000", because it is beyond the Int32 range.
        /// </summary>
        public static void ValidateDeleteLogFilesAge(Guid objectId, String deleteLogFilesAge)
        {
            var number = ValidateDeleteLogFilesAgeIsInt(objectId, deleteLogFilesAge);
            ValidateDeleteLogFilesAgeIsZeroOrPositive(objectId, number);
        }

        public static Int32 ValidateDeleteLogFilesAgeIsInt(Guid objectId, String deleteLogFilesAge)
        {
            // Null, empty or whitespace-only text throws the must-be-integer error before any
            // parse is tried.
            if (String.IsNullOrWhiteSpace(deleteLogFilesAge))
                throw new ExporterException(true, ExceptionErrorCodes.LogArchiveSettingsDeleteLogFilesAgeMustBeInteger, objectId);

            // TryParse uses the current culture with integer style, so surrounding spaces and a
            // leading sign are accepted; any failure, overflow included, throws the same
            // must-be-integer error.
            return Int32.TryParse(deleteLogFilesAge, out var number) ? number : throw new ExporterException(true, ExceptionErrorCodes.LogArchiveSettingsDeleteLogFilesAgeMustBeInteger, objectId);
        }

        public static void ValidateDeleteLogFilesAgeIsZeroOrPositive(Guid objectId, Int32 deleteLogFilesAge)
        {
            // Zero is allowed; only values below zero throw.
            if (deleteLogFilesAge < 0)
                throw new ExporterException(true, ExceptionErrorCodes.LogArchiveSettingsDeleteLogFilesAgeMustBeZeroOrPositiveError, objectId);
        }

        /// <summary>
        /// The same two steps as for the log file age, parse and then sign check, with the
        /// archive-age error codes.
        /// </summary>
        public static void ValidateDeleteLogArchiveAge(Guid objectId, String deleteLogArchiveAge)
        {
            var number = ValidateDeleteLogArchiveAgeIsInt(objectId, deleteLogArchiveAge);
            ValidateDeleteLogArchiveAgeIsZeroOrPositive(objectId, number);
        }

        public static Int32 ValidateDeleteLogArchiveAgeIsInt(Guid objectId, String deleteLogArchiveAge)
        {
            if (String.IsNullOrWhiteSpace(deleteLogArchiveAge))
                throw new ExporterException(true, ExceptionErrorCodes.LogArchiveSettingsDeleteLogArchiveAgeMustBeInteger);

            return Int32.TryParse(deleteLogArchiveAge, out var number) ? number : throw new ExporterException(true, ExceptionErrorCodes.LogArchiveSettingsDeleteLogArchiveAgeMustBeInteger);
        }

        public static void ValidateDeleteLogArchiveAgeIsZeroOrPositive(Guid objectId, Int32 deleteLogArchiveAge)
        {
            if (deleteLogArchiveAge < 0)
                throw new ExporterException(true, ExceptionErrorCodes.LogArchiveSettingsDeleteLogArchiveAgeMustBeZeroOrPositiveError, objectId);
        }
    }
}
