using System;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.PackageDataStructures.Interfaces.Filter;

namespace fentaVel.Common.Models.Packagemanagement.Interfaces.Filter
{
    /// <summary>
    /// Immutable version of <see cref="IScriptFilter"/>.
    /// </summary>
    public interface IScriptFilterSnapshot : IEquatable<IScriptFilterSnapshot>,
        IScriptFilterDataStructureSnapshot,
        IFilterSnapshot,
        IContraVarianceConvertibleImmutable<IScriptFilter>,
        IConvertibleImmutable<IScriptFilterSnapshot, IScriptFilter>
    {
    }
}
