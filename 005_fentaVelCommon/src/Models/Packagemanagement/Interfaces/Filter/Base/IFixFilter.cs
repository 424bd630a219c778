using System;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.PackageDataStructures.Interfaces.Filter.Base;

namespace fentaVel.Common.Models.Packagemanagement.Interfaces.Filter.Base
{
    /// <summary>
    /// Base interface of a filter with fix values.
    /// </summary>
    public interface IFixFilter : IEquatable<IFixFilter>,
        IFilter,
        IFixFilterDataStructure,
        IContraVarianceConvertibleMutable<IFixFilterSnapshot>
    {
    }
}
