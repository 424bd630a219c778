using System;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.PackageDataStructures.Interfaces.Filter;

namespace fentaVel.Common.Models.Packagemanagement.Interfaces.Filter
{
    /// <summary>
    /// Filter whose values are computed by a script.
    /// </summary>
    public interface IScriptFilter : IEquatable<IScriptFilter>,
        IScriptFilterDataStructure,
        IFilter,
        IContraVarianceConvertibleMutable<IScriptFilterSnapshot>,
        IConvertibleMutable<IScriptFilterSnapshot, IScriptFilter>
    {
    }
}
