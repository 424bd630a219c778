/*
 * Defaults for the Start and Length integer properties of
 * IDependencySubstringTransformationDataStructure.
 */
namespace fentaVel.Common.Models.PackageDataStructures.DefaultValues
{
    /// <summary>
    /// Defaultvalues for <see cref="Interfaces.DependencyTransformation.IDependencySubstringTransformationDataStructure"/>
    /// </summary>
    public static class DependencySubstringTransformationDataStructureDefaultValues
    {
        public const int Start = 0;
        /// <summary>
        /// Length defaults to 1, not 0.
        /// </summary>
        public const int Length = 1;
    }
}
