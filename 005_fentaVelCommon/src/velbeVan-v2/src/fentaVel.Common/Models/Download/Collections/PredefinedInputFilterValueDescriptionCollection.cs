/*
 * Collection of filter value descriptions in which only a null reference counts as a default
 * element.
 */
using System.Collections.Generic;
using System.Linq;
using fentaVel.Common.Models.Collections;
using fentaVel.Common.Models.Download.Interfaces;

namespace fentaVel.Common.Models.Download.Collections
{
    internal sealed class PredefinedInputFilterValueDescriptionCollection : BaseClassValuesCollectionImpl<IPredefinedInputFilterValueDescription>
    {
        //---
        protected override bool IsNullOrDefault(ref IPredefinedInputFilterValueDescription value)
        {
            return value == null;
        }

        //---
        protected override bool AreNullOrDefault(IEnumerable<IPredefinedInputFilterValueDescription> values)
        {
            // True for a null sequence or for one with any null element, so [a, null] gives true;
            // an empty sequence gives false.
            return values == null || values.Any(x => IsNullOrDefault(ref x));
        }
    }
}
