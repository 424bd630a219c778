/*
 * Declares the WCF support contract: a server token, the server version, support files as a byte
 * array, and a ping.
 */
using System;
using System.ServiceModel;
using fentaVel.Common.Dtos.Version;

namespace fentaVel.Common.Wcf.ServiceContracts
{
    [ServiceContract(Namespace = "http://exporter.example")]
    public interface ISupportServiceContract
    {
        /// <summary>
        /// GetServerToken, GetServerVersion and Ping take no session Guid; only GetSupportFiles
        /// does, with a nullable fromDate.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ExporterFault))]
        string GetServerToken();

        [OperationContract]
        [FaultContract(typeof(ExporterFault))]
        VersionDto GetServerVersion();

        [OperationContract]
        [FaultContract(typeof(ExporterFault))]
        byte[] GetSupportFiles(Guid sessionId, DateTime? fromDate);

        [OperationContract]
        [FaultContract(typeof(ExporterFault))]
        void Ping();
    }
}
