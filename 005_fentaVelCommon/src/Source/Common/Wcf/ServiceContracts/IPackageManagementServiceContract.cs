/*
 * Declares the WCF contract for packages: listing all or selected packages, saving, updating,
 * deleting and cloning them, parsing an uploaded ACL file into tables, and listing predefined
 * input filter templates for a language. Packages are addressed by a string identifier, not a
 * Guid.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using fentaVel.Common.Dtos.Packagemanagement;
using fentaVel.Common.Models.AclParsing;

namespace fentaVel.Common.Wcf.ServiceContracts
{
    [ServiceContract(Namespace = "http://exporter.example")]
    public interface IPackageManagementServiceContract
    {
        [OperationContract]
        [FaultContract(typeof(ExporterFault))]
        List<PackageDto> GetAllPackages(Guid sessionId);

        [OperationContract]
        [FaultContract(typeof(ExporterFault))]
        List<PackageDto> GetPackagesByPackageIdentifier(Guid sessionId, List<string> packageIdentifier);

        /// <summary>
        /// The only write operation in this contract that returns a value, a string; update, delete
        /// and clone return nothing.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ExporterFault))]
        string SavePackage(Guid sessionId, PackageDto package);

        [OperationContract]
        [FaultContract(typeof(ExporterFault))]
        void UpdatePackage(Guid sessionId, PackageDto package);

        [OperationContract]
        [FaultContract(typeof(ExporterFault))]
        void DeletePackage(Guid sessionId, string packageIdentifier);

        [OperationContract]
        [FaultContract(typeof(ExporterFault))]
        void ClonePackage(Guid sessionId, string packageIdentifier);

        /// <summary>
        /// The ACL file arrives as a byte array, and the result is a dictionary of Table model
        /// objects keyed by string rather than a DTO.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ExporterFault))]
        Dictionary<string, Table> ParseAcl(Guid sessionId, byte[] aclFile);

        /// <summary>
        /// The language string is the only input besides the session.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ExporterFault))]
        List<PredefinedInputFilterTemplateDto> GetPredefinedInputFilterTemplates(Guid sessionId, string language);
    }
}
