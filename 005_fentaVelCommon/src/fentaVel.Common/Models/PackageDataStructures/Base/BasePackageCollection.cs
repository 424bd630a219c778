/*
 * Collection of packages that counts an element as empty only when it is null.
 */
using System.Collections.Generic;
using System.Linq;
using fentaVel.Common.Models.Collections;
using fentaVel.Common.Models.PackageDataStructures.Interfaces;

namespace fentaVel.Common.Models.PackageDataStructures.Base
{
    internal sealed class BasePackageCollection<TPackageType> : BaseClassValuesCollectionImpl<TPackageType>
        where TPackageType : class, IPackageDataStructure
    {
        protected override bool IsNullOrDefault(ref TPackageType value)
        {
            return value == null;
        }

        protected override bool AreNullOrDefault(IEnumerable<TPackageType> values)
        {
            // A null sequence, or any null package, counts as empty; an empty sequence does not.
            return values == null || values.Any(x => IsNullOrDefault(ref x));
        }
    }
}
