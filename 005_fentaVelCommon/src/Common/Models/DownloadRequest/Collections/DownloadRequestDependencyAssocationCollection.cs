/*
 * Typed collection of dependency associations that defines null as the only missing value, so the
 * base collection can reject a null association or a batch that is null or contains any null
 * element.
 */
using fentaVel.Common.Models.Collections;
using fentaVel.Common.Models.DownloadRequest.Interfaces;
using System.Collections.Generic;
using System.Linq;

namespace fentaVel.Common.Models.DownloadRequest.Collections
{
    internal sealed class DownloadRequestDependencyAssocationCollection : BaseClassValuesCollectionImpl<IDownloadRequestDependencyAssociation>
    {
        #region Methods

        #region NullOrDefault

        protected override bool IsNullOrDefault(ref IDownloadRequestDependencyAssociation value)
        {
            return value == null;
        }

        protected override bool AreNullOrDefault(IEnumerable<IDownloadRequestDependencyAssociation> values)
        {
            // Any returns at the first null, and the ref argument is only the lambda's local copy,
            // so the batch itself is not altered.
            return values == null || values.Any(x => IsNullOrDefault(ref x));
        }

        #endregion

        #endregion
    }
}
