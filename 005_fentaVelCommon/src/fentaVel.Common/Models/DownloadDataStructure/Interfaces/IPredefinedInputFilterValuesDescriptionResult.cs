/*
 * Mutable result listing predefined input filter values with descriptions for one template id and
 * one field data type. The generic base interfaces, parameterized on both types, pair it with
 * IPredefinedInputFilterValuesDescriptionResultSnapshot.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.PackageDataStructures;

namespace fentaVel.Common.Models.Download.Interfaces
{
    public interface IPredefinedInputFilterValuesDescriptionResult : IEquatable<IPredefinedInputFilterValuesDescriptionResult>, IDownloadObject, IContraVarianceConvertibleMutable<IPredefinedInputFilterValuesDescriptionResultSnapshot>,
        IConvertibleMutable<IPredefinedInputFilterValuesDescriptionResultSnapshot, IPredefinedInputFilterValuesDescriptionResult>
    {
        #region // PROPERTIES

        string TemplateId { get; set; }
        EFieldDataType DataType { get; set; }
        /// <summary>
        /// Exposed read-only, so entries enter only through the Add overloads below, either one
        /// description or a whole list.
        /// </summary>
        ReadOnlyCollection<IPredefinedInputFilterValueDescription> FilterValues { get; }

        #endregion

        #region // METHODS

        void Add(IPredefinedInputFilterValueDescription filterValue);
        void Add(IList<IPredefinedInputFilterValueDescription> filterValues);

        #endregion
    }
}
