using System;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.Packagemanagement.Interfaces.DependencyTransformation
{
    /// <summary>
    /// Transformation that takes the value of the dependency field as it is.
    /// </summary>
    public interface IDependencyIdentityTransformation : IEquatable<IDependencyIdentityTransformation>,
        IDependencyTransformation,
        IContraVarianceConvertibleMutable<IDependencyIdentityTransformationSnapshot>,
        IConvertibleMutable<IDependencyIdentityTransformationSnapshot, IDependencyIdentityTransformation>
    {
    }
}
