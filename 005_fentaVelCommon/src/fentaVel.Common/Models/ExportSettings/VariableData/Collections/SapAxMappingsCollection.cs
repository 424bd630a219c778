/*
 * Collection of ISapAuditExchangeMapping entries. It tells its generic base what counts as an
 * empty value: a single mapping counts as null-or-default only when it is a null reference.
 */
using fentaVel.Common.Models.Collections;
using fentaVel.Common.Models.ExportSettings.VariableData.Interfaces;
using System.Collections.Generic;
using System.Linq;

namespace fentaVel.Common.Models.ExportSettings.VariableData.Collections
{
    public sealed class SapAxMappingsCollection : BaseClassValuesCollectionImpl<ISapAuditExchangeMapping>
    {
        protected override bool IsNullOrDefault(ref ISapAuditExchangeMapping value)
        {
            return value == null;
        }

        /// <summary>
        /// Flags the whole sequence when it is null or holds any null entry; for example [m1, null]
        /// gives true, while an empty sequence gives false because Any finds nothing.
        /// </summary>
        protected override bool AreNullOrDefault(IEnumerable<ISapAuditExchangeMapping> values)
        {
            // The ref passes the lambda's own parameter copy, which fits the override's signature
            // without touching the enumerated sequence.
            return values == null || values.Any(x => IsNullOrDefault(ref x));
        }
    }
}
