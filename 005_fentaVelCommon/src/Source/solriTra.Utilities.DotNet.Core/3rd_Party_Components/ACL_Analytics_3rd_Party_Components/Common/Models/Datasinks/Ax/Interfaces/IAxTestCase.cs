/*
 * Mutable AX test case holding database and API connection snapshots and a repository path.
 * Because the connections are snapshots, this interface can only replace them whole, not edit
 * them.
 */
using System;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.Datasinks.Ax.Interfaces
{
    public interface IAxTestCase : IEquatable<IAxTestCase>,
                                   IAxObject,
                                   IConvertibleMutable<IAxTestCaseSnapshot, IAxTestCase>
    {
        IAxDbConnectionSnapshot Database { get; set; }
        IAxApiConnectionSnapshot Api { get; set; }
        string Repository { get; set; }
    }
}
