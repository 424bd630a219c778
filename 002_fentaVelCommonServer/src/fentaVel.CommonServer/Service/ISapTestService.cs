/*
 * Contract for tests run against a given connection snapshot. The connection test and the system
 * number check return bools; the three other tests return nothing.
 */
using System;

using fentaVel.Common.Models.SapConnection.Interfaces;

namespace fentaVel.CommonServer.Service
{
    public interface ISapTestService
    {
        bool TestSapConnectionItem(Guid sessionId, IConnectionSnapshot connection);

        void StartTestDownloadTest(Guid sessionId, IConnectionSnapshot connectionItem);

        void StartTableResolvingTest(Guid sessionId, IConnectionSnapshot connectionItem);

        void StagingTest(Guid sessionId, IConnectionSnapshot connectionItem);

        bool TestIsSystemNumberRegistered(Guid sessionId, IConnectionSnapshot connectionItem);
    }
}
