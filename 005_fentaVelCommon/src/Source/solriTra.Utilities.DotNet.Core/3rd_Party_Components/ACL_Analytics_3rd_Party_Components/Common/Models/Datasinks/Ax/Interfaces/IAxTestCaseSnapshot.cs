/*
 * Read-only AX test case with database and API snapshots and a repository string.
 * AxTestCaseDefaultValues sets all three to null.
 */
using System;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.Datasinks.Ax.Interfaces
{
    public interface IAxTestCaseSnapshot : IEquatable<IAxTestCaseSnapshot>,
                                           IAxObjectSnapshot,
                                           IConvertibleImmutable<IAxTestCaseSnapshot, IAxTestCase>
    {
        IAxDbConnectionSnapshot Database { get; }
        IAxApiConnectionSnapshot Api { get; }
        string Repository { get; }
    }
}
