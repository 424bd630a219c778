/*
 * Field collection that counts only null entries as null-or-default. A batch of fields is rejected
 * when the sequence itself is null or contains any null field.
 */
using System.Collections.Generic;
using System.Linq;
using fentaVel.Common.Models.Collections;
using fentaVel.Common.Models.SapData.Interfaces;

namespace fentaVel.Common.Models.SapData.Collections {
    internal sealed class SapFieldCollection : BaseClassValuesCollectionImpl<ISapField> {
        protected override bool IsNullOrDefault(ref ISapField value) {
            return value == null;
        }

        protected override bool AreNullOrDefault(IEnumerable<ISapField> values) {
            return values == null || values.Any(x => IsNullOrDefault(ref x));
        }
    }
}
