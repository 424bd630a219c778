using System;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.PackageDataStructures.Interfaces.Filter;

namespace fentaVel.Common.Models.Packagemanagement.Interfaces.Filter
{
    /// <summary>
    /// Filter for not empty string values.
    /// </summary>
    public interface IStringNotEmptyFilter : IEquatable<IStringNotEmptyFilter>,
        IStringNotEmptyFilterDataStructure,
        IFilter,
        IContraVarianceConvertibleMutable<IStringNotEmptyFilterSnapshot>,
        IConvertibleMutable<IStringNotEmptyFilterSnapshot, IStringNotEmptyFilter>
    {
    }
}
