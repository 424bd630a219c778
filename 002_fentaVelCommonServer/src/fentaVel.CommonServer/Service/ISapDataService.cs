/*
 * Contract for reading a SAP table by name through a connection and credential. One overload also
 * takes an int privacy protection value, and both default connectionLostRetry to false.
 */
using System;
using fentaVel.Common.Models.SapData.Interfaces;

namespace fentaVel.CommonServer.Service
{
    public interface ISapDataService
    {
        ISapTableSnapshot GetTable(Guid sessionId, string tableName, Guid connectionItemId, Guid credentialId, bool connectionLostRetry = false);

        ISapTableSnapshot GetTable(Guid sessionId, string tableName, Guid connectionItemId, Guid credentialId, int privacyProtection, bool connectionLostRetry = false);
    }
}
