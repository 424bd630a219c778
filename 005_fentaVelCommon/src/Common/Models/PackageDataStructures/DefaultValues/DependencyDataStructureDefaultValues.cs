/*
 * Defaults for dependencies: UseBetween is off and AutoDetectVariableField is on, the two boolean
 * properties that IDependencyDataStructure declares.
 */
namespace fentaVel.Common.Models.PackageDataStructures.DefaultValues {
    /// <summary>
    /// Defaultvalues for <see cref="Packagemanagement.Interfaces.IDependency"/>
    /// </summary>
    public static class DependencyDataStructureDefaultValues {
        public const bool UseBetween = false;
        public const bool AutoDetectVariableField = true;
    }
}
