using System;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.PackageDataStructures.Interfaces.Filter;

namespace fentaVel.Common.Models.Packagemanagement.Interfaces.Filter
{
    /// <summary>
    /// Immutable version of <see cref="IInputFilter"/>.
    /// </summary>
    public interface IInputFilterSnapshot : IEquatable<IInputFilterSnapshot>,
        IInputFilterDataStructureSnapshot,
        IFilterSnapshot,
        IContraVarianceConvertibleImmutable<IInputFilter>,
        IConvertibleImmutable<IInputFilterSnapshot, IInputFilter>
    {
    }
}
