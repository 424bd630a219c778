/*
 * Declares the WCF contract for privacy protection: global settings, per-user security settings
 * and the resulting settings for one SAP system, each keyed by a session Guid and faulting with
 * ExporterFault.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using fentaVel.Common.Dtos.PrivacyProtection;

namespace fentaVel.Common.Wcf.ServiceContracts
{
    [ServiceContract(Namespace = "http://exporter.example")]
    public interface IPrivacyProtectionServiceContract
    {
        [OperationContract]
        [FaultContract(typeof(ExporterFault))]
        void SaveGlobalSettings(Guid sessionId, GlobalSettingsDto globalSettingsItem);

        [OperationContract]
        [FaultContract(typeof(ExporterFault))]
        GlobalSettingsDto LoadGlobalSettings(Guid sessionId);

        [OperationContract]
        [FaultContract(typeof(ExporterFault))]
        List<UserSecuritySettingDto> GetAllUserSecuritySettings(Guid sessionId);

        /// <summary>
        /// Takes no user id, so the single setting it returns depends on the session alone, while
        /// GetAllUserSecuritySettings returns a list.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ExporterFault))]
        UserSecuritySettingDto GetUserSecuritySetting(Guid sessionId);

        [OperationContract]
        [FaultContract(typeof(ExporterFault))]
        void SaveUserSecuritySettings(Guid sessionId, UserSecuritySettingDto userSecuritySettings);

        /// <summary>
        /// Takes a sapSystemId as well as the session, so the resulting settings are specific to
        /// one system.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ExporterFault))]
        PrivacyProtectionResultingSettingsDto GetResultingPrivacyProtectionSettings(Guid sessionId, Guid sapSystemId);
    }
}
