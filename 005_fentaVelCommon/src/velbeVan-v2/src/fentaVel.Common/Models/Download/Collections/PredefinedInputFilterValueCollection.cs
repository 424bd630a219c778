/*
 * Collection of string filter values in which null, empty and whitespace-only strings all count as
 * default.
 */
using System.Collections.Generic;
using System.Linq;
using fentaVel.Common.Models.Collections;
using fentaVel.Common.Models.Download.Interfaces;

namespace fentaVel.Common.Models.Download.Collections
{
    internal sealed class PredefinedInputFilterValueCollection : BaseClassValuesCollectionImpl<string>
    {
        //---
        protected override bool IsNullOrDefault(ref string value)
        {
            return string.IsNullOrWhiteSpace(value);
        }

        //---
        protected override bool AreNullOrDefault(IEnumerable<string> values)
        {
            // A null sequence, or one holding any blank string, counts as default; an empty
            // sequence does not, since Any returns false.
            return values == null || values.Any(x => IsNullOrDefault(ref x));
        }
    }
}
