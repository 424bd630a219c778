/*
 * Declares support calls: a parameterless ping, a server token and version, and session-scoped
 * support files returned as raw bytes.
 */
using System;
using fentaVel.Common.Models.Version.Interfaces;

namespace fentaVel.CommonServer.Service
{
    public interface ISupportService
    {
        void Ping();

        string GetServerToken();

        byte[] GetSupportFiles(Guid sessionId, DateTime? fromDate);
        IVersionSnapshot GetServerVersion();
    }
}
