using System;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.PackageDataStructures.Interfaces.DependencyTransformation;

namespace fentaVel.Common.Models.Packagemanagement.Interfaces.DependencyTransformation
{
    /// <summary>
    /// Immutable version of <see cref="IDependencySubstringTransformation"/>.
    /// </summary>
    public interface IDependencySubstringTransformationSnapshot : IEquatable<IDependencySubstringTransformationSnapshot>,
        IDependencySubstringTransformationDataStructureSnapshot,
        IDependencyTransformationSnapshot,
        IContraVarianceConvertibleImmutable<IDependencySubstringTransformation>,
        IConvertibleImmutable<IDependencySubstringTransformationSnapshot, IDependencySubstringTransformation>
    {
    }
}
