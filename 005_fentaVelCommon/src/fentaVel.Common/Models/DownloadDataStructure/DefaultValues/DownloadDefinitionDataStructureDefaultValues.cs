/*
 * Const default for Slots. Callers inline a const at build time, so changing it needs their
 * rebuild.
 */
namespace fentaVel.Common.Models.DownloadDataStructure.DefaultValues
{
    public static class DownloadDefinitionDataStructureDefaultValues
    {
        public const int Slots = 2;
    }
}
