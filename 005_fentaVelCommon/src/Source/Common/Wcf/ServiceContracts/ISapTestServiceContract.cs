/*
 * Declares WCF checks against a SAP connection passed in as a ConnectionDto: a connection test and
 * a system number check that return bools, and download, table resolving and staging tests that
 * return void.
 */
using System;
using System.ServiceModel;
using fentaVel.Common.Dtos.SapConnection;

namespace fentaVel.Common.Wcf.ServiceContracts
{
    [ServiceContract(Namespace = "http://exporter.example")]
    public interface ISapTestServiceContract
    {
        [OperationContract]
        [FaultContract(typeof(ExporterFault))]
        bool TestSapConnectionItem(Guid sessionId, ConnectionDto connection);

        /// <summary>
        /// Returns nothing, so a caller learns of a failure only through an ExporterFault; the same
        /// holds for the table resolving and staging tests.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ExporterFault))]
        void StartTestDownloadTest(Guid sessionId, ConnectionDto connectionItem);

        [OperationContract]
        [FaultContract(typeof(ExporterFault))]
        void StartTableResolvingTest(Guid sessionId, ConnectionDto connectionItem);

        [OperationContract]
        [FaultContract(typeof(ExporterFault))]
        bool TestIsSystemNumberRegistered(Guid sessionId, ConnectionDto connectionItem);

        [OperationContract]
        [FaultContract(typeof(ExporterFault))]
        void StagingTest(Guid sessionId, ConnectionDto connectionItem);
    }
}
