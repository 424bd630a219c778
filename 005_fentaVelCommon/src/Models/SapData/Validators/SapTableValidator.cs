/*
 * Validates a SAP table. The name and description must contain text, there must be at least one
 * field and field names must be unique; after that, each field validates itself. The first failed
 * check throws an ExporterException that identifies the table by its object id.
 */
using System;
using fentaVel.Common.Exceptions;
using fentaVel.Common.Models.SapData.Interfaces;

namespace fentaVel.Common.Models.SapData.Validators {
    public static class SapTableValidator {
        public static void Validate(ISapTable sapTable) {
            ValidateName(sapTable);
            ValidateDescription(sapTable);
            ValidateAtLeastOneField(sapTable);
            ValidateFieldNamesUnique(sapTable);

            // Field-level checks run only after every table-level check has passed, so a table
            // error is reported before any field error.
            foreach (var field in sapTable.Fields) {
                field.Validate();
            }
        }

        private static void ValidateName(ISapTable sapTable) {
            if (string.IsNullOrWhiteSpace(sapTable.Name)) {
                throw new ExporterException(true, ExceptionErrorCodes.SapDataModelTableNameNullOrWhitespace, sapTable.ObjectId);
            }
        }

        private static void ValidateDescription(ISapTable sapTable) {
            if (string.IsNullOrWhiteSpace(sapTable.Description)) {
                throw new ExporterException(true, ExceptionErrorCodes.SapDataModelTableDescriptionNullOrWhitespace, sapTable.ObjectId);
            }
        }

        private static void ValidateAtLeastOneField(ISapTable sapTable) {
            if (sapTable.Fields.Count == 0) {
                throw new ExporterException(true, ExceptionErrorCodes.SapDataModelTableNoFields, sapTable.ObjectId);
            }
        }

        private static void ValidateFieldNamesUnique(ISapTable sapTable) {
            var fields = sapTable.Fields;

            // Every ordered pair of distinct positions is compared. For fields A,B,A, the pair
            // i=0, y=2 throws first, with the table id and both field ids. The comparison is
            // ordinal and case-sensitive, unlike ReduceFields, so "MATNR" and "matnr" both pass
            // here.
            for (var i = 0; i < fields.Count; i++) {
                var field = fields[i];

                for (var y = 0; y < fields.Count; y++) {
                    if (i != y) {
                        var otherField = fields[y];

                        if (field.Name.Equals(otherField.Name)) {
                            throw new ExporterException(true, ExceptionErrorCodes.SapDataModelTableFieldNameNotUnique, new[] { sapTable.ObjectId, field.ObjectId, otherField.ObjectId });
                        }
                    }
                }
            }
        }
    }
}
