using System;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.PackageDataStructures.Interfaces.DependencyTransformation;

namespace fentaVel.Common.Models.Packagemanagement.Interfaces.DependencyTransformation
{
    /// <summary>
    /// Transformation that takes a substring of the value of the dependency field.
    /// </summary>
    public interface IDependencySubstringTransformation : IEquatable<IDependencySubstringTransformation>,
        IDependencySubstringTransformationDataStructure,
        IDependencyTransformation,
        IContraVarianceConvertibleMutable<IDependencySubstringTransformationSnapshot>,
        IConvertibleMutable<IDependencySubstringTransformationSnapshot, IDependencySubstringTransformation>
    {
    }
}
