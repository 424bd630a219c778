/*
 * Package categories. PackageDataStructureDefaultValues picks Userdefined as the default.
 */
namespace fentaVel.Common.Models.PackageDataStructures {
    public enum EPackageCategory {
        Userdefined = 0,
        Temporary = 1,
    }
}
