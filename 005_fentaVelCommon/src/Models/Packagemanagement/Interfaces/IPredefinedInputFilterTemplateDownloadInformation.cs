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
    public interface IPredefinedInputFilterTemplateDownloadInformation : IEquatable<IPredefinedInputFilterTemplateDownloadInformation>, IPackageManagementObject,
        IContraVarianceConvertibleMutable<IPredefinedInputFilterTemplateDownloadInformationSnapshot>,
        IConvertibleMutable<IPredefinedInputFilterTemplateDownloadInformationSnapshot, IPredefinedInputFilterTemplateDownloadInformation>
    {
        #region properties

        /// <summary>
        /// Gets and sets the TemplateID of the input filter template
        /// </summary>
        string TemplateId { get; set; }

        /// <summary>
        /// Gets and sets the SQL statement to create temporary downloaded tables
        /// </summary>
        string CreateSql { get; set; }

        /// <summary>
        /// Gets and sets the sql statement to select values from the downloaded tables
        /// </summary>
        string SelectSql { get; set; }

        /// <summary>
        /// Returns an immutable list of Tables.
        /// </summary>
        ReadOnlyCollection<IPredefinedInputFilterTemplateDownloadInformationTable> Tables { get; }

        #endregion

        #region methods

        /// <summary>
        /// Adds a Table
        /// </summary>
        void Add(IPredefinedInputFilterTemplateDownloadInformationTable table);

        /// <summary>
        /// Adds a list of Tables.
        /// </summary>
        void Add(IList<IPredefinedInputFilterTemplateDownloadInformationTable> tables);

        #endregion
    }
}
