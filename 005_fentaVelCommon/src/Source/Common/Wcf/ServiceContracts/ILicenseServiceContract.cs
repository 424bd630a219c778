/*
 * Declares the WCF contract for licensing: reading the license and licensing state, changing the
 * serial, exporting a request file and importing an activation file as byte arrays, registering
 * and checking system numbers, marking the license for upgrade, and listing target formats.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using fentaVel.Common.Dtos;
using fentaVel.Common.Dtos.License;
using fentaVel.Common.Models.License;

namespace fentaVel.Common.Wcf.ServiceContracts
{
    /// <summary>
    /// Its XML namespace differs from the one used by every other contract here, so client proxies
    /// and bindings must use exactly this value or the calls will not match.
    /// </summary>
    [ServiceContract(Namespace = "http://www.exporter.example")]
    public interface ILicenseServiceContract
    {
        /// <summary>
        /// GetLicense and GetLicensingState take no session Guid, unlike the rest of this contract.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ExporterFault))]
        LicenseDto GetLicense();

        [OperationContract]
        [FaultContract(typeof(ExporterFault))]
        LicenseDto ChangeSerial(Guid sessionId, string serial);

        /// <summary>
        /// The request file goes out and the activation file comes in as raw byte arrays in the
        /// message body, so their size counts against the binding's message size limits.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ExporterFault))]
        byte[] DownloadRequestFile(Guid sessionId);

        [OperationContract]
        [FaultContract(typeof(ExporterFault))]
        LicenseDto ImportLicenseActivationFile(Guid sessionId, byte[] bytes);

        [OperationContract]
        [FaultContract(typeof(ExporterFault))]
        LicenseDto RegisterSystemNumber(Guid sessionId, string number);

        [OperationContract]
        [FaultContract(typeof(ExporterFault))]
        bool IsSystemNumberRegistred(Guid sessionId, string number);

        [OperationContract]
        [FaultContract(typeof(ExporterFault))]
        LicenseDto MarkLicenseForUpgrade(Guid sessionId);

        [OperationContract]
        [FaultContract(typeof(ExporterFault))]
        ELicenseState GetLicensingState();

        [OperationContract]
        [FaultContract(typeof(ExporterFault))]
        List<ETargetFormatDto> GetTargetFormats(Guid sessionId);
    }
}
