/*
 * Contract for reading sessions, either all of them or one by id; neither call takes a separate
 * caller session.
 */
using System;
using System.Collections.Generic;

using fentaVel.Common.Models.Sessionmanagement.Interfaces;

namespace fentaVel.CommonServer.Service
{
    public interface ISessionmanagementService
    {
        List<ISessionSnapshot> GetAllSessions();

        ISessionSnapshot GetSession(Guid sessionId);
    }
}
