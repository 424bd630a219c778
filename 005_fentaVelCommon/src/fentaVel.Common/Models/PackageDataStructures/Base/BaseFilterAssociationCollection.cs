/*
 * Collection of filter associations that counts an element as empty only when it is null.
 */
using System.Collections.Generic;
using System.Linq;
using fentaVel.Common.Models.Collections;
using fentaVel.Common.Models.PackageDataStructures.Interfaces;

namespace fentaVel.Common.Models.PackageDataStructures.Base
{
    internal sealed class BaseFilterAssociationCollection<TFilterAssocationType> : BaseClassValuesCollectionImpl<TFilterAssocationType>
        where TFilterAssocationType : class, IFilterAssociationDataStructure
    {
        protected override bool IsNullOrDefault(ref TFilterAssocationType value)
        {
            return value == null;
        }

        protected override bool AreNullOrDefault(IEnumerable<TFilterAssocationType> values)
        {
            // A null sequence or a single null element yields true; an empty sequence yields
            // false.
            return values == null || values.Any(x => IsNullOrDefault(ref x));
        }
    }
}
