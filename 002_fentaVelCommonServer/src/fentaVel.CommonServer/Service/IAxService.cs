/*
 * Service contract for Ax endpoint settings. It saves, lists and deletes endpoint snapshots, and
 * reads the engagements and a single activity of a stored endpoint. Tests run either on an ad-hoc
 * test case or on a stored endpoint given by id. Every call carries a session id.
 */
using System;
using System.Collections.Generic;

using fentaVel.Common.Dtos.Datasinks.Ax;
using fentaVel.Common.Models.Datasinks.Ax.Interfaces;

namespace fentaVel.CommonServer.Service
{
    public interface IAxService
    {
        void SaveAxSettingsItem(Guid sessionId, IAxEndpointSnapshot item);
        List<IAxEndpointSnapshot> LoadAxSettingsItems(Guid sessionId);
        void DeleteAxSettingsItem(Guid sessionId, Guid objectId);

        List<AxApiEngagementDto> LoadEngagements(Guid sessionId, Guid objectId);
        AxApiActivityDto LoadActivity(Guid sessionId, Guid objectId, string activityIdentifier);

        IAxTestResultSnapshot TestAx(Guid sessionId, IAxTestCaseSnapshot testCase);
        IAxTestResultSnapshot TestExistingAx(Guid sessionId, Guid objectId);
    }
}
