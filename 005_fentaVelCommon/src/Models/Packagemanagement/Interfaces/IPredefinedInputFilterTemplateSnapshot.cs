using System;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.PackageDataStructures;
using fentaVel.Common.Models.Packagemanagement.Interfaces.Base;

namespace fentaVel.Common.Models.Packagemanagement.Interfaces
{
    /// <summary>
    ///     Immutable version of <see cref="IPredefinedInputFilterTemplate" />.
    /// </summary>
    public interface IPredefinedInputFilterTemplateSnapshot : IEquatable<IPredefinedInputFilterTemplateSnapshot>, IPackageManagementObjectSnapshot,
        IContraVarianceConvertibleImmutable<IPredefinedInputFilterTemplate>,
        IConvertibleImmutable<IPredefinedInputFilterTemplateSnapshot, IPredefinedInputFilterTemplate>
    {
        #region properties

        /// <summary>
        /// Gets the unique ID for predefined input filter templates
        /// </summary>
        string TemplateId { get; }

        /// <summary>
        /// Gets the Name of input filter template
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Gets the Description of input filter template
        /// </summary>
        string Description { get; }

        /// <summary>
        /// Gets the data type of input filter template
        /// </summary>
        EFieldDataType DataType { get; }

        #endregion
    }
}
