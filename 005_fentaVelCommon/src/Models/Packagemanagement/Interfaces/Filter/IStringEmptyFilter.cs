using System;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.PackageDataStructures.Interfaces.Filter;

namespace fentaVel.Common.Models.Packagemanagement.Interfaces.Filter
{
    /// <summary>
    /// Filter for empty string values.
    /// </summary>
    public interface IStringEmptyFilter : IEquatable<IStringEmptyFilter>,
        IStringEmptyFilterDataStructure,
        IFilter,
        IContraVarianceConvertibleMutable<IStringEmptyFilterSnapshot>,
        IConvertibleMutable<IStringEmptyFilterSnapshot, IStringEmptyFilter>
    {
    }
}
