using System;
using System.Collections.ObjectModel;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.Packagemanagement.Interfaces.Base;

namespace fentaVel.Common.Models.Packagemanagement.Interfaces
{
    /// <summary>
    ///     Immutable version of <see cref="IPredefinedInputFilterTemplateDownloadInformation" />.
    /// </summary>
    public interface IPredefinedInputFilterTemplateDownloadInformationSnapshot : IEquatable<IPredefinedInputFilterTemplateDownloadInformationSnapshot>, IPackageManagementObjectSnapshot,
        IContraVarianceConvertibleImmutable<IPredefinedInputFilterTemplateDownloadInformation>,
        IConvertibleImmutable<IPredefinedInputFilterTemplateDownloadInformationSnapshot, IPredefinedInputFilterTemplateDownloadInformation>
    {
        #region properties

        /// <summary>
        /// Gets the TemplateID of the input filter template
        /// </summary>
        string TemplateId { get; }

        /// <summary>
        /// Gets the SQL statement to create temporary downloaded tables
        /// </summary>
        string CreateSql { get; }

        /// <summary>
        /// Gets the sql statement to select values from the downloaded tables
        /// </summary>
        string SelectSql { get; }
        
        /// <summary>
        /// Returns an immutable list of Tables.
        /// </summary>
        ReadOnlyCollection<IPredefinedInputFilterTemplateDownloadInformationTableSnapshot> Tables { get; }

        #endregion
    }
}
