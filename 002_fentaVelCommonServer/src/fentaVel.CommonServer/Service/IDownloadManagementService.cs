/*
 * Contract for starting and cancelling downloads and for fetching predefined input filter values,
 * with their description, for a template. The fetch takes user, connection and credential ids, and
 * one variant asks for the latest values.
 */
using System;
using fentaVel.Common.Models.Download.Interfaces;

namespace fentaVel.CommonServer.Service
{
    public interface IDownloadManagementService
    {
        // new Download
        void Download(Guid sessionId, IDownloadDefinitionSnapshot downloadDefinition);

        // Canceling started Download
        void CancelDownload(Guid sessionId, Guid downloadItemId);

        IPredefinedInputFilterValuesDescriptionResultSnapshot GetPredefinedInputFilterValuesAndDescription(Guid sessionId, Guid userId, Guid connectionId, Guid credentialId, string templateId);

        IPredefinedInputFilterValuesDescriptionResultSnapshot GetLatestPredefinedInputFilterValuesAndDescription(Guid sessionId, Guid userId, Guid connectionId, Guid credentialId, string templateId);
    }
}
