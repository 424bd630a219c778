/*
 * Dependency transformation kinds; Identity, listed first, is the zero default.
 */
namespace fentaVel.Common.Models.PackageDataStructures
{
    public enum EDependencyTransformationType
    {
        Identity,
        Substring
    }
}
