/*
 * Typed collection of download requests that plugs null checks into the shared base collection: a
 * single request counts as missing only when it is null, and a batch counts as missing when the
 * sequence itself is null or holds any null element.
 */
using fentaVel.Common.Models.Collections;
using fentaVel.Common.Models.DownloadRequest.Interfaces;
using System.Collections.Generic;
using System.Linq;

namespace fentaVel.Common.Models.DownloadDataStructure.Collections
{
    public sealed class DownloadRequestCollection : BaseClassValuesCollectionImpl<IDownloadRequest>
    {
        #region Methods

        #region NullOrDefault

        protected override bool IsNullOrDefault(ref IDownloadRequest value)
        {
            return value == null;
        }

        protected override bool AreNullOrDefault(IEnumerable<IDownloadRequest> values)
        {
            // The lambda parameter is a local copy, so passing it by ref cannot change the
            // caller's sequence; Any stops at the first null element.
            return values == null || values.Any(x => IsNullOrDefault(ref x));
        }

        #endregion

        #endregion
    }
}
