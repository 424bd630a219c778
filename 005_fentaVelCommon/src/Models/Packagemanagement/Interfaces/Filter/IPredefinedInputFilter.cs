using System;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.PackageDataStructures.Interfaces.Filter;

namespace fentaVel.Common.Models.Packagemanagement.Interfaces.Filter
{
    /// <summary>
    /// Filter whose values are chosen from a predefined input filter template.
    /// </summary>
    public interface IPredefinedInputFilter : IEquatable<IPredefinedInputFilter>,
        IPredefinedInputFilterDataStructure,
        IFilter,
        IContraVarianceConvertibleMutable<IPredefinedInputFilterSnapshot>,
        IConvertibleMutable<IPredefinedInputFilterSnapshot, IPredefinedInputFilter>
    {
    }
}
