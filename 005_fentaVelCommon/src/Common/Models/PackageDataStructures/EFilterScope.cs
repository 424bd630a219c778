/*
 * Filter scopes. Fix filter defaults use Global, and input filter defaults use System.
 */
namespace fentaVel.Common.Models.PackageDataStructures {
    public enum EFilterScope {
        Global = 0,
        System = 1,
    }
}
