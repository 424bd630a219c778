/*
 * Table-level helpers. One adds up each field's position length to get a record length; the other
 * builds a new snapshot that holds only the requested fields, in the requested order.
 */
using System;
using fentaVel.Common.Models.SapData.Interfaces;
using System.Collections.Generic;

namespace fentaVel.Common.Models.SapData.Helper {
    public static class SapTableHelper {
        /// <summary>
        /// Each field reports a position for the given pseudonymisation mode, so the total depends
        /// on that flag. For example, fields of length 4 and 10 give 14, and a table with no fields
        /// gives 0.
        /// </summary>
        public static int RecordLength(ISapTableSnapshot sapTable, bool isPseudonymisation) {
            var length = 0;

            foreach (var sapField in sapTable.Fields) {
                length += sapField.GetSapFieldPosition(isPseudonymisation).Length;
            }

            return length;
        }

        public static ISapTableSnapshot ReduceFields(ISapTableSnapshot sapTable, IList<string> fields) {
            if (sapTable == null || fields == null || fields.Count == 0) {
                throw new ArgumentException();
            }

            // We use a copy because we apply destructive changes while iterating.
            var copy = sapTable.ToMutableObject();
            // A new id keeps the reduced copy distinct from the source table.
            copy.ObjectId = Guid.NewGuid();

            // The fields are captured before the copy is cleared. Each match is removed from this
            // list, so a field can be picked only once, and naming it twice throws on the second
            // request.
            var remainingSapFields = new List<ISapField>(copy.Fields);

            copy.RemoveAllFields();

            foreach (var fieldname in fields) {
                ISapField foundField = null;

                for (var i = 0; i < remainingSapFields.Count;  i++) {
                    var sapField = remainingSapFields[i];

                    // The match ignores case, so "matnr" selects a field named "MATNR".
                    if (sapField.Name.Equals(fieldname, StringComparison.InvariantCultureIgnoreCase)) {
                        remainingSapFields.RemoveAt(i);
                        foundField = sapField;
                        break;
                    }
                }

                if (foundField == null) {
                    throw new InvalidOperationException($"field {fieldname} not found");
                }

                // Fields are added in the order of the requested names, so callers can reorder as
                // well as drop fields. For example, source A,B,C with the list [c, a] gives C,A.
                copy.Add(foundField);
            }

            return copy.ToImmutable();
        }
    }
}
