/*
 * Guard methods that either return their checked argument or throw ValidationException, plus a
 * clamp and a serial check. Most guards fall back to a generic message when the caller gives none.
 * ValidateSerial runs the FentaVel serial validator from prilaTor and turns each failure result
 * into an ExporterException with the matching error code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using prilaTor.Helper.SerialValidation;
using fentaVel.Common.Exceptions;

namespace fentaVel.Common.Helpers
{
    public static class ValidationHelper
    {
        /// <summary>
        /// Private overload used by CheckHasElements; an empty or whitespace message is replaced by
        /// "object is null".
        /// </summary>
        private static T CheckNotNull<T>(T obj, string message = "") where T : class
        {
            if (!(obj is null))
            {
                return obj;
            }

            throw string.IsNullOrWhiteSpace(message) ? new ValidationException("object is null") : new ValidationException(message);
        }

        /// <summary>
        /// Unlike the other guards, this one passes message through unchanged, so an empty message
        /// gives an exception with an empty text.
        /// </summary>
        public static T? CheckNotNull<T>(T? obj, string message = "") where T : struct
        {
            if (obj != null)
            {
                return obj;
            }

            throw new ValidationException(message);
        }

        /// <summary>
        /// Rejects the type's default value, for example 0 for int or DateTime.MinValue, by
        /// comparing with Equals.
        /// </summary>
        public static T CheckNotDefault<T>(T stru, string message = "")
            where T : struct
        {
            if (!stru.Equals(default(T)))
                return stru;

            throw string.IsNullOrWhiteSpace(message) ? new ValidationException("struct is default") : new ValidationException(message);
        }

        /// <summary>
        /// A null sequence fails in CheckNotNull with the same message or "object is null". Any
        /// only reads the first element, and the same sequence object is returned, so a lazy
        /// sequence is enumerated again by the caller.
        /// </summary>
        public static IEnumerable<T> CheckHasElements<T>(IEnumerable<T> toCheck, string message = "")
        {
            if (CheckNotNull(toCheck, message).Any())
            {
                return toCheck;
            }

            throw string.IsNullOrWhiteSpace(message) ? new ValidationException("enumerable has no elements") : new ValidationException(message);
        }

        public static string CheckNotNullOrWhiteSpace(string str, string message = "")
        {
            if (!string.IsNullOrWhiteSpace(str))
                return str;

            throw string.IsNullOrWhiteSpace(message) ? new ValidationException("string is null or whitespace") : new ValidationException(message);
        }

        /// <summary>
        /// Passes only when dateBefore is strictly earlier than dateAfter, so equal dates throw.
        /// The message shows dateBefore in the current culture's short date format.
        /// </summary>
        public static void EnsureDateBefore(DateTime dateAfter, DateTime dateBefore)
        {
            if (dateBefore >= dateAfter)
            {
                throw new ValidationException($"You must select a date before '{dateBefore.ToShortDateString()}'");
            }
        }

        /// <summary>
        /// Clamps instead of throwing: 15 with maximum 10 returns 10, and 7 returns 7.
        /// </summary>
        public static int EnsureMaximum(int toTest, int maximum)
        {
            return toTest <= maximum ? toTest : maximum;
        }

        /// <summary>
        /// The comparison is strict, so a value equal to greaterThan throws.
        /// </summary>
        public static void EnsureIsGreaterThan(long toTest, long greaterThan)
        {
            if (toTest <= greaterThan)
            {
                throw new ValidationException($"You must enter a value greater than '{greaterThan}'");
            }
        }

        public static void EnsureIsGreaterThan(int toTest, int greaterThan)
        {
            if (toTest <= greaterThan)
            {
                throw new ValidationException($"You must enter a value greater than '{greaterThan}'");
            }
        }

        /// <summary>
        /// Returns normally only for Ok; each known failure maps to the error code of the same
        /// name, and any other result maps to LicenseSerialResultNotValid.
        /// </summary>
        public static void ValidateSerial(string serial)
        {
            var result = SerialValidationFactory.CreateSerialValidator(ESerialValidatorType.FentaVel).ValidateSerial(serial);

            switch (result)
            {
                case ESerialValidationResult.Ok:
                    return;
                case ESerialValidationResult.LicenseSerialNullOrEmpty:
                    throw new ExporterException(true, ExceptionErrorCodes.LicenseSerialNullOrEmpty);
                case ESerialValidationResult.LicenseSerialLengthInvalid:
                    throw new ExporterException(true, ExceptionErrorCodes.LicenseSerialLengthInvalid);
                case ESerialValidationResult.LicenseSerialInvalidCharacter:
                    throw new ExporterException(true, ExceptionErrorCodes.LicenseSerialInvalidCharacter);
                case ESerialValidationResult.LicenseSerialFirstBlockInvalid:
                    throw new ExporterException(true, ExceptionErrorCodes.LicenseSerialFirstBlockInvalid);
                case ESerialValidationResult.LicenseSerialSecondBlockInvalid:
                    throw new ExporterException(true, ExceptionErrorCodes.LicenseSerialSecondBlockInvalid);
                case ESerialValidationResult.LicenseSerialThirdBlockInvalid:
                    throw new ExporterException(true, ExceptionErrorCodes.LicenseSerialThirdBlockInvalid);
                case ESerialValidationResult.LicenseSerialFourthBlockInvalid:
                    throw new ExporterException(true, ExceptionErrorCodes.LicenseSerialFourthBlockInvalid);
                case ESerialValidationResult.LicenseSerialFifthBlockInvalid:
                    throw new ExporterException(true, ExceptionErrorCodes.LicenseSerialFifthBlockInvalid);
                default:
                    throw new ExporterException(true, ExceptionErrorCodes.LicenseSerialResultNotValid);
            }
        }
    }
}
