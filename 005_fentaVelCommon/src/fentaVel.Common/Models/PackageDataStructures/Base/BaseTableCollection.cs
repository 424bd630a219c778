/*
 * Collection of tables that counts an element as empty only when it is null.
 */
using System.Collections.Generic;
using System.Linq;
using fentaVel.Common.Models.Collections;
using fentaVel.Common.Models.PackageDataStructures.Interfaces;

namespace fentaVel.Common.Models.PackageDataStructures.Base
{
    internal sealed class BaseTableCollection<TTableType> : BaseClassValuesCollectionImpl<TTableType>
        where TTableType : class, ITableDataStructure
    {
        protected override bool IsNullOrDefault(ref TTableType value)
        {
            return value == null;
        }

        protected override bool AreNullOrDefault(IEnumerable<TTableType> values)
        {
            // True when the sequence is null or holds a null table; false for an empty one.
            return values == null || values.Any(x => IsNullOrDefault(ref x));
        }
    }
}
