/*
 * Collection of dependency fields that counts an element as empty only when it is null.
 */
using System.Collections.Generic;
using System.Linq;
using fentaVel.Common.Models.Collections;
using fentaVel.Common.Models.PackageDataStructures.Interfaces;

namespace fentaVel.Common.Models.PackageDataStructures.Base
{
    internal sealed class BaseDependencyFieldCollection<TDependencyFieldType> : BaseClassValuesCollectionImpl<TDependencyFieldType>
        where TDependencyFieldType : class, IDependencyFieldDataStructure
    {
        protected override bool IsNullOrDefault(ref TDependencyFieldType value)
        {
            return value == null;
        }

        protected override bool AreNullOrDefault(IEnumerable<TDependencyFieldType> values)
        {
            // Any stops at the first null element, and an empty sequence returns false.
            return values == null || values.Any(x => IsNullOrDefault(ref x));
        }
    }
}
