/*
 * Collection of dependency-field associations that counts an element as empty only when it is
 * null.
 */
using System.Collections.Generic;
using System.Linq;
using fentaVel.Common.Models.Collections;
using fentaVel.Common.Models.PackageDataStructures.Interfaces;

namespace fentaVel.Common.Models.PackageDataStructures.Base
{
    internal sealed class BaseDependencyFieldAssociationCollection<TDependencyFieldAssocationType> : BaseClassValuesCollectionImpl<TDependencyFieldAssocationType>
        where TDependencyFieldAssocationType : class, IDependencyFieldAssociationDataStructure
    {
        protected override bool IsNullOrDefault(ref TDependencyFieldAssocationType value)
        {
            return value == null;
        }

        protected override bool AreNullOrDefault(IEnumerable<TDependencyFieldAssocationType> values)
        {
            // A null sequence, or any null element in it, makes the batch count as empty; an empty
            // sequence does not.
            return values == null || values.Any(x => IsNullOrDefault(ref x));
        }
    }
}
