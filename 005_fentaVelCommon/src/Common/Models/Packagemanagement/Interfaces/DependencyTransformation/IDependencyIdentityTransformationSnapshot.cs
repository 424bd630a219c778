using System;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.Packagemanagement.Interfaces.DependencyTransformation
{
    /// <summary>
    /// Immutable version of <see cref="IDependencyIdentityTransformation"/>.
    /// </summary>
    public interface IDependencyIdentityTransformationSnapshot : IEquatable<IDependencyIdentityTransformationSnapshot>,
        IDependencyTransformationSnapshot,
        IContraVarianceConvertibleImmutable<IDependencyIdentityTransformation>,
        IConvertibleImmutable<IDependencyIdentityTransformationSnapshot, IDependencyIdentityTransformation>
    {
    }
}
