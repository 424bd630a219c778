/*
 * Mutable result of predefined input filter values for a template and data type. It holds the
 * values as plain strings, with no description attached, unlike the description result interface.
 * The generic base interfaces pair it with IPredefinedInputFilterValuesResultSnapshot.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.PackageDataStructures;

namespace fentaVel.Common.Models.Download.Interfaces
{
    public interface IPredefinedInputFilterValuesResult : IEquatable<IPredefinedInputFilterValuesResult>, IDownloadObject, IContraVarianceConvertibleMutable<IPredefinedInputFilterValuesResultSnapshot>,
        IConvertibleMutable<IPredefinedInputFilterValuesResultSnapshot, IPredefinedInputFilterValuesResult>
    {
        #region // PROPERTIES

        string TemplateId { get; set; }
        EFieldDataType DataType { get; set; }
        /// <summary>
        /// Read-only view; callers add values through the single-string or list Add overloads.
        /// </summary>
        ReadOnlyCollection<string> FilterValues { get; }

        #endregion

        #region // METHODS

        void Add(string filterValue);
        void Add(IList<string> filterValues);

        #endregion
    }
}
