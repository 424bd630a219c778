/*
 * Typed collection of download request fields; a single field counts as missing only when it is
 * null, and a batch counts as missing when the sequence is null or holds a null element.
 */
using fentaVel.Common.Models.Collections;
using fentaVel.Common.Models.DownloadRequest.Interfaces;
using System.Collections.Generic;
using System.Linq;

namespace fentaVel.Common.Models.DownloadRequest.Collections
{
    internal sealed class DownloadRequestFieldCollection : BaseClassValuesCollectionImpl<IDownloadRequestField>
    {
        #region Methods

        #region NullOrDefault

        protected override bool IsNullOrDefault(ref IDownloadRequestField value)
        {
            return value == null;
        }

        protected override bool AreNullOrDefault(IEnumerable<IDownloadRequestField> values)
        {
            // A null sequence short-circuits before Any, so no enumeration happens on null input.
            return values == null || values.Any(x => IsNullOrDefault(ref x));
        }

        #endregion

        #endregion
    }
}
