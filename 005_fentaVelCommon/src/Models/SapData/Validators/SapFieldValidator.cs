/*
 * Checks a SAP field one property at a time. The first violation throws an ExporterException
 * carrying an error code specific to that property and the field's object id. Validate runs all
 * checks in a fixed order, so a field with several problems reports only the first one. The
 * single-property methods are public so one value can be checked on its own.
 */
using System;
using fentaVel.Common.Exceptions;
using fentaVel.Common.Models.SapData.Interfaces;

namespace fentaVel.Common.Models.SapData.Validators {
    public static class SapFieldValidator {
        /// <summary>
        /// The four text properties are checked first and must not be null, empty or whitespace;
        /// then the six integers must be zero or more. For example, Name "X" with Index -1 fails on
        /// the index check. A null sapField throws NullReferenceException at its first property
        /// access.
        /// </summary>
        public static void Validate(ISapField sapField) {
            ValidateName(sapField.ObjectId, sapField.Name);
            ValidateDescription(sapField.ObjectId, sapField.Description);
            ValidateSapIntType(sapField.ObjectId, sapField.SapIntType);
            ValidateSapDataType(sapField.ObjectId, sapField.SapDataType);
            ValidateIndex(sapField.ObjectId, sapField.Index);
            ValidateLength(sapField.ObjectId, sapField.Length);
            ValidateOffset(sapField.ObjectId, sapField.Offset);
            ValidateDecimals(sapField.ObjectId, sapField.Decimals);
            ValidateCryptedLength(sapField.ObjectId, sapField.CryptedLength);
            ValidateCryptedOffset(sapField.ObjectId, sapField.CryptedOffset);
        }

        /// <summary>
        /// A whitespace-only name such as "  " counts as missing.
        /// </summary>
        public static void ValidateName(Guid objectId, string name) {
            if (string.IsNullOrWhiteSpace(name)) {
                // Every check in this class passes true as the first argument; ExporterException
                // defines what that flag means.
                throw new ExporterException(true, ExceptionErrorCodes.SapDataModelFieldNameNullOrWhitespace, objectId);
            }
        }

        public static void ValidateDescription(Guid objectId, string description) {
            if (string.IsNullOrWhiteSpace(description)) {
                throw new ExporterException(true, ExceptionErrorCodes.SapDataModelFieldDescriptionNullOrWhitespace, objectId);
            }
        }

        public static void ValidateSapIntType(Guid objectId, string sapIntType) {
            if (string.IsNullOrWhiteSpace(sapIntType)) {
                throw new ExporterException(true, ExceptionErrorCodes.SapDataModelFieldSapIntTypeNullOrWhitespace, objectId);
            }
        }

        public static void ValidateSapDataType(Guid objectId, string sapDataType) {
            if (string.IsNullOrWhiteSpace(sapDataType)) {
                throw new ExporterException(true, ExceptionErrorCodes.SapDataModelFieldSapDataTypeNullOrWhitespace, objectId);
            }
        }

        /// <summary>
        /// Zero passes; only negative values fail, as the NotZeroOrPositive error codes say.
        /// </summary>
        public static void ValidateIndex(Guid objectId, int index) {
            if (index < 0) {
                throw new ExporterException(true, ExceptionErrorCodes.SapDataModelFieldIndexNotZeroOrPositive, objectId);
            }
        }

        public static void ValidateLength(Guid objectId, int length) {
            if (length < 0) {
                throw new ExporterException(true, ExceptionErrorCodes.SapDataModelFieldLengthNotZeroOrPositive, objectId);
            }
        }

        /// <summary>
        /// Offsets start at zero, so an offset of 0 is accepted.
        /// </summary>
        public static void ValidateOffset(Guid objectId, int offset) {
            if (offset < 0) {
                throw new ExporterException(true, ExceptionErrorCodes.SapDataModelFieldOffsetNotZeroOrPositive, objectId);
            }
        }

        public static void ValidateDecimals(Guid objectId, int decimals) {
            if (decimals < 0) {
                throw new ExporterException(true, ExceptionErrorCodes.SapDataModelFieldDecimalsNotZeroOrPositive, objectId);
            }
        }

        /// <summary>
        /// Crypted length and crypted offset follow the same rule as their plain counterparts: 0
        /// and above pass, -1 throws.
        /// </summary>
        public static void ValidateCryptedLength(Guid objectId, int cryptedLength) {
            if (cryptedLength < 0) {
                throw new ExporterException(true, ExceptionErrorCodes.SapDataModelFieldCryptedLengthNotZeroOrPositive, objectId);
            }
        }

        public static void ValidateCryptedOffset(Guid objectId, int cryptedOffset) {
            if (cryptedOffset < 0) {
                throw new ExporterException(true, ExceptionErrorCodes.SapDataModelFieldCryptedOffsetNotZeroOrPositive, objectId);
            }
        }
    }
}
