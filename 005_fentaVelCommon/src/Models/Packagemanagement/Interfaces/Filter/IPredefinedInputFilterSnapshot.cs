using System;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.PackageDataStructures.Interfaces.Filter;

namespace fentaVel.Common.Models.Packagemanagement.Interfaces.Filter
{
    /// <summary>
    /// Immutable version of <see cref="IPredefinedInputFilter"/>.
    /// </summary>
    public interface IPredefinedInputFilterSnapshot : IEquatable<IPredefinedInputFilterSnapshot>,
        IPredefinedInputFilterDataStructureSnapshot,
        IFilterSnapshot,
        IContraVarianceConvertibleImmutable<IPredefinedInputFilter>,
        IConvertibleImmutable<IPredefinedInputFilterSnapshot, IPredefinedInputFilter>
    {
    }
}
