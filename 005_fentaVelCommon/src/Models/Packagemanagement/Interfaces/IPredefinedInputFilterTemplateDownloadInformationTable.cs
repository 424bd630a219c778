using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.Packagemanagement.Interfaces.Base;

namespace fentaVel.Common.Models.Packagemanagement.Interfaces
{
    /// <summary>
    /// Interface to implement storing downloaded predefined input filter templates.
    /// </summary>
    public interface IPredefinedInputFilterTemplateDownloadInformationTable : IEquatable<IPredefinedInputFilterTemplateDownloadInformationTable>, IPackageManagementObject,
        IContraVarianceConvertibleMutable<IPredefinedInputFilterTemplateDownloadInformationTableSnapshot>,
        IConvertibleMutable<IPredefinedInputFilterTemplateDownloadInformationTableSnapshot, IPredefinedInputFilterTemplateDownloadInformationTable>
    {
        #region properties

        /// <summary>
        /// Gets and sets the Name of input filter template
        /// </summary>
        string Name { get; set; }

        /// <summary>
        /// Gets and sets the filter clause of this table definition
        /// </summary>
        string Filter { get; set; }

        /// <summary>
        /// Returns an immutable list of Fields.
        /// </summary>
        ReadOnlyCollection<string> Fields { get; }

        #endregion

        #region methods

        /// <summary>
        /// Adds a list of Fields.
        /// </summary>
        void Add(IList<string> fields);

        #endregion
    }
}
