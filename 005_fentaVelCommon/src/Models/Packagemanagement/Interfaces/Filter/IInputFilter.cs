using System;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.PackageDataStructures.Interfaces.Filter;

namespace fentaVel.Common.Models.Packagemanagement.Interfaces.Filter
{
    /// <summary>
    /// Filter whose values are entered when a download is requested.
    /// </summary>
    public interface IInputFilter : IEquatable<IInputFilter>,
        IInputFilterDataStructure,
        IFilter,
        IContraVarianceConvertibleMutable<IInputFilterSnapshot>,
        IConvertibleMutable<IInputFilterSnapshot, IInputFilter>
    {
    }
}
