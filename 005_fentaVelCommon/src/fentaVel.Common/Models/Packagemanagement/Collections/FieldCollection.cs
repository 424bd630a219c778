/*
 * String collection in which only null counts as null-or-default, so every non-null string is
 * accepted as a value.
 */
using fentaVel.Common.Models.Collections;
using System.Collections.Generic;
using System.Linq;

namespace fentaVel.Common.Models.Packagemanagement.Collections
{
    internal sealed class FieldCollection : BaseClassValuesCollectionImpl<string>
    {
        #region Methods

        #region NullOrDefault

        protected override bool IsNullOrDefault(ref string value)
        {
            return value == null;
        }

        protected override bool AreNullOrDefault(IEnumerable<string> values)
        {
            // Fails the batch when the sequence itself is null or any one element is null.
            return values == null || values.Any(x => IsNullOrDefault(ref x));
        }

        #endregion

        #endregion
    }
}
