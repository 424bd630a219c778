/*
 * Supplies starting values for a script filter: global scope, the All data type, not required, and
 * a script template. That scope and data type are the only ones ScriptFilterDataStructureValidator
 * accepts.
 */
namespace fentaVel.Common.Models.PackageDataStructures.DefaultValues
{
    public static class ScriptFilterDataStructureDefaultValues
    {
        public const EFilterScope Scope = EFilterScope.Global;
        public const EFieldDataType DataType = EFieldDataType.All;
        public const bool IsRequired = false;
        /// <summary>
        /// Four lines joined with Environment.NewLine, so the separator follows the host platform;
        /// three print Fieldname, FromDate and ToDate, and the last assigns a quoted comparison
        /// string to Result.
        /// </summary>
        public static readonly string DefaultScript =
            $"print \"Fieldname     =\" + Fieldname{System.Environment.NewLine}" +
            $"print \"FromDate      =\" + FromDate.ToString(){System.Environment.NewLine}" +
            $"print \"ToDate        =\" + ToDate.ToString(){System.Environment.NewLine}" +
            $"Result= Fieldname + ' = \\'Value\\''";
    }
}
