/*
 * Contract for license handling. The license and its state are read without a session. Per
 * session, it lists target formats, registers or checks system numbers, changes the serial,
 * produces request file bytes, imports an activation file and marks the license for upgrade. Most
 * of the changing calls return a license snapshot.
 */
using System;
using System.Collections.Generic;
using fentaVel.Common.Models;
using fentaVel.Common.Models.License;
using fentaVel.Common.Models.License.Interfaces;

namespace fentaVel.CommonServer.Service
{
    public interface ILicenseService
    {
        ILicenseSnapshot GetLicense();

        ELicenseState GetLicensingState();

        List<ETargetFormat> GetTargetFormats(Guid sessionId);

        ILicenseSnapshot RegisterSystemNumber(Guid sessionId, string number);

        bool IsSystemNumberRegistred(Guid sessionId, string number);

        ILicenseSnapshot ChangeSerial(Guid sessionId, string serial);

        byte[] DownloadRequestFile(Guid sessionId);

        ILicenseSnapshot ImportLicenseActivationFile(Guid sessionId, byte[] bytes);

        ILicenseSnapshot MarkLicenseForUpgrade(Guid sessionId);
    }
}
