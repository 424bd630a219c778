/*
 * Collection of filters that counts an element as empty only when it is null.
 */
using System.Collections.Generic;
using System.Linq;
using fentaVel.Common.Models.Collections;
using fentaVel.Common.Models.PackageDataStructures.Interfaces;

namespace fentaVel.Common.Models.PackageDataStructures.Base
{
    internal sealed class BaseFilterCollection<TFilterType> : BaseClassValuesCollectionImpl<TFilterType>
        where TFilterType : class, IFilterDataStructure
    {
        protected override bool IsNullOrDefault(ref TFilterType value)
        {
            return value == null;
        }

        protected override bool AreNullOrDefault(IEnumerable<TFilterType> values)
        {
            // A null sequence, or any null filter, counts as empty; an empty sequence does not.
            return values == null || values.Any(x => IsNullOrDefault(ref x));
        }
    }
}
