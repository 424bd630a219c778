using System;
using System.Collections.ObjectModel;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.Packagemanagement.Interfaces.Base;

namespace fentaVel.Common.Models.Packagemanagement.Interfaces
{
    /// <summary>
    ///     Immutable version of <see cref="IPredefinedInputFilterTemplateDownloadInformationTable" />.
    /// </summary>
    public interface IPredefinedInputFilterTemplateDownloadInformationTableSnapshot : IEquatable<IPredefinedInputFilterTemplateDownloadInformationTableSnapshot>, IPackageManagementObjectSnapshot,
        IContraVarianceConvertibleImmutable<IPredefinedInputFilterTemplateDownloadInformationTable>,
        IConvertibleImmutable<IPredefinedInputFilterTemplateDownloadInformationTableSnapshot, IPredefinedInputFilterTemplateDownloadInformationTable>
    {
        #region properties

        /// <summary>
        /// Gets the Name of input filter template
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Gets the filter clause of this table definition
        /// </summary>
        string Filter { get; }

        /// <summary>
        /// Returns an immutable list of Fields.
        /// </summary>
        ReadOnlyCollection<string> Fields { get; }

        #endregion
    }
}
