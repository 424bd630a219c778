/*
 * Collection of IPredefinedInputFilterTemplateDownloadInformationTable items. The element type is
 * an interface, so the only null-or-default value it recognises is a null reference.
 */
using fentaVel.Common.Models.Collections;
using fentaVel.Common.Models.Packagemanagement.Interfaces;
using System.Collections.Generic;
using System.Linq;

namespace fentaVel.Common.Models.Packagemanagement.Collections
{
    internal sealed class PredefinedInputFilterTemplateDownloadInformationTableCollection : BaseClassValuesCollectionImpl<IPredefinedInputFilterTemplateDownloadInformationTable>
    {
        #region Methods

        #region NullOrDefault

        protected override bool IsNullOrDefault(ref IPredefinedInputFilterTemplateDownloadInformationTable value)
        {
            return value == null;
        }

        protected override bool AreNullOrDefault(IEnumerable<IPredefinedInputFilterTemplateDownloadInformationTable> values)
        {
            // Any stops at the first null element and flags the whole sequence. An empty sequence
            // is not flagged.
            return values == null || values.Any(x => IsNullOrDefault(ref x));
        }

        #endregion

        #endregion
    }
}
