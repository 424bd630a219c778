/*
 * Collection of dependency structures that counts an element as empty only when it is null.
 */
using System.Collections.Generic;
using System.Linq;
using fentaVel.Common.Models.Collections;
using fentaVel.Common.Models.PackageDataStructures.Interfaces;

namespace fentaVel.Common.Models.PackageDataStructures.Base
{
    internal sealed class BaseDependencyCollection<TDependencyType> : BaseClassValuesCollectionImpl<TDependencyType>
        where TDependencyType : class, IDependencyDataStructure
    {
        protected override bool IsNullOrDefault(ref TDependencyType value)
        {
            return value == null;
        }

        protected override bool AreNullOrDefault(IEnumerable<TDependencyType> values)
        {
            // True for a null sequence or one holding any null; an empty sequence gives false.
            return values == null || values.Any(x => IsNullOrDefault(ref x));
        }
    }
}
