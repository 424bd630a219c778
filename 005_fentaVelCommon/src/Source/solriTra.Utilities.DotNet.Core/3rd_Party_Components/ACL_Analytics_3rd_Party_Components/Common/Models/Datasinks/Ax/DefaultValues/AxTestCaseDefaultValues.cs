/*
 * Defaults for an AX test case, leaving its database, API and repository unset.
 */
using fentaVel.Common.Models.Datasinks.Ax.Interfaces;

namespace fentaVel.Common.Models.Datasinks.Ax.DefaultValues
{
    public static class AxTestCaseDefaultValues
    {
        /// <summary>
        /// C# allows only null as a const of an interface type.
        /// </summary>
        public const IAxDbConnectionSnapshot Database = null;
        public const IAxApiConnectionSnapshot Api = null;
        public const string Repository = null;
    }
}
