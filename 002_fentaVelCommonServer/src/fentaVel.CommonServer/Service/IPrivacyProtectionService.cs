/*
 * Contract for privacy settings. It covers one global settings snapshot and per-user security
 * settings that can be listed, read and saved. It also returns the resulting privacy protection
 * settings for a given SAP system id.
 */
using System;
using System.Collections.Generic;
using fentaVel.Common.Models.PrivacyProtection.Interfaces;
using fentaVel.Common.Models.Settings.Interfaces;

namespace fentaVel.CommonServer.Service
{
    public interface IPrivacyProtectionService
    {
        void SaveGlobalSettings(Guid sessionId, IGlobalSettingsSnapshot globalSettingsItem);

        IGlobalSettingsSnapshot LoadGlobalSettings(Guid sessionId);

        List<IUserSecuritySettingsSnapshot> GetAllUserSecuritySettings(Guid sessionId);

        IUserSecuritySettingsSnapshot GetUserSecuritySetting(Guid sessionId);

        void SaveUserSecuritySettings(Guid sessionId, IUserSecuritySettingsSnapshot userSecuritySetting);

        IPrivacyProtectionResultingSettingsSnapshot GetResultingPrivacyProtectionSettings(Guid sessionId, Guid sapSystemId);
    }
}
