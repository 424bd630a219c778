/*
 * Contract for packages addressed by string identifier: list all or a chosen set, save, update,
 * delete and clone. It also parses an uploaded ACL file and lists input filter templates for a
 * language.
 */
using System;
using System.Collections.Generic;
using fentaVel.Common.Models.AclParsing;
using fentaVel.Common.Models.Packagemanagement.Interfaces;

namespace fentaVel.CommonServer.Service
{
    public interface IPackageManagementService
    {
        List<IPackageSnapshot> GetAllPackages(Guid sessionId);

        List<IPackageSnapshot> GetPackagesByPackageIdentifier(Guid sessionId, List<string> packageIdentifier);

        // returns package identifier of new inserted package
        string SavePackage(Guid sessionId, IPackageSnapshot package);

        void UpdatePackage(Guid sessionId, IPackageSnapshot package);

        void DeletePackage(Guid sessionId, string packageIdentifier);

        void ClonePackage(Guid sessionId, string packageIdentifier);

        /// <summary>
        /// Takes the raw file bytes and returns tables keyed by string.
        /// </summary>
        Dictionary<string, Table> ParseAcl(Guid sessionId, byte[] aclFile);

        List<IPredefinedInputFilterTemplateSnapshot> GetPredefinedInputFilterTemplates(Guid sessionId, string language);
    }
}
